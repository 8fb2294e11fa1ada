using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Note (comment) row returned by global search. TableId/RecordId identify the record the
    /// search hit belongs to, while PrimaryTableId/PrimaryRecordId are a second, separate pair. The
    /// two pairs need not match, so code that opens "the note's record" has to pick the pair
    /// deliberately. Every member except the geolocation values is non-nullable, so a missing id
    /// arrives as 0.
    /// </summary>
    public class SearchResultCommentSelectDto : CommonDataTransferObject, ISearchResultCommentSelectDto
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        public int DocumentId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is automated.
        /// </summary>
        public bool IsAutomated { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is spoken to.
        /// </summary>
        public bool IsSpokenTo { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        public int TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        public int TypeSystemType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is linked.
        /// </summary>
        public bool IsLinked { get; set; }

        /// <summary>
        /// Gets or sets the primary table id.
        /// </summary>
        public int PrimaryTableId { get; set; }

        /// <summary>
        /// Gets or sets the id of the primary record.
        /// </summary>
        public int PrimaryRecordId { get; set; }
        #endregion

        #region Base Properties Implementation
        /// <summary>
        /// Gets or sets the rank.
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets the search status.
        /// </summary>
        public byte SearchStatus { get; set; }
        #endregion

        #region ILinkSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        public int TableId { get; set; }

        /// <summary>
        /// Gets or sets the id of the record.
        /// </summary>
        public int RecordId { get; set; }
        #endregion

        #region IGeolocationSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the distance.
        /// </summary>
        public decimal? Distance { get; set; }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public decimal? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public decimal? Longitude { get; set; }
        #endregion
    }
}
