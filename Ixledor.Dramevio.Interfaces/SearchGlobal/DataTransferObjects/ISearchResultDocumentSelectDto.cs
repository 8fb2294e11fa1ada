using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultDocumentSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        string Description { get; set; }
        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        int RecordType { get; set; }
        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// Gets or sets the file extension.
        /// </summary>
        string FileExtension { get; set; }
        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        int CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        string CategoryName { get; set; }
        /// <summary>
        /// Gets or sets the file date and time.
        /// </summary>
        DateTime FileDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        bool IsDefault { get; set; }
        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        int DocumentFileId { get; set; }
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
        /// <summary>
        /// Gets or sets the associated name1.
        /// </summary>
        string AssociatedName1 { get; set; }
        /// <summary>
        /// Gets or sets the associated name2.
        /// </summary>
        string AssociatedName2 { get; set; }
}
}
