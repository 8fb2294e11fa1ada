using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultCommentSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        int DocumentId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is automated.
        /// </summary>
        bool IsAutomated { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is spoken to.
        /// </summary>
        bool IsSpokenTo { get; set; }
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        string Text { get; set; }
        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        int TypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        int TypeSystemType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is linked.
        /// </summary>
        bool IsLinked { get; set; }
        /// <summary>
        /// Gets or sets the primary table id.
        /// </summary>
        int PrimaryTableId { get; set; }
        /// <summary>
        /// Gets or sets the id of the primary record.
        /// </summary>
        int PrimaryRecordId { get; set; }
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        int Rank { get; set; }
        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        byte SearchStatus { get; set; }
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        int TableId { get; set; }
        /// <summary>
        /// Gets or sets the id of the record.
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        decimal? Distance { get; set; }
        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        decimal? Latitude { get; set; }
        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        decimal? Longitude { get; set; }
}
}
