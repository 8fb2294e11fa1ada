using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Document row returned by global search. FileDateTime is non-nullable, so an unset value
    /// reads as DateTime.MinValue. DocumentFileId and RecordId are separate, and the file id is the
    /// one that identifies stored content. AssociatedName1/2 are free display names with no id or
    /// table alongside them, so they cannot be used to navigate to the owning record. RecordType is
    /// an int here but a byte on appointments.
    /// </summary>
    public class SearchResultDocumentSelectDto : CommonDataTransferObject, ISearchResultDocumentSelectDto
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the type of the record.
        /// </summary>
        public int RecordType { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the file extension.
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        public int CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the file date and time.
        /// </summary>
        public DateTime FileDateTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        public int DocumentFileId { get; set; }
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

        #region IDocumentSearchResultSelectDto
        /// <summary>
        /// Gets or sets the associated name1.
        /// </summary>
        public string AssociatedName1 { get; set; }

        /// <summary>
        /// Gets or sets the associated name2.
        /// </summary>
        public string AssociatedName2 { get; set; }
        #endregion
    }
}
