using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Client company row returned by global search. CompanyId and RecordId are separate
    /// properties, and nothing here keeps them equal, so each must be filled on its own.
    /// PrimaryAddressId is nullable but PrimaryCompanyAddressId is not, so a company with no
    /// address reads as null in the first and 0 in the second. StatusColour is a non-nullable int
    /// here, while the contact and candidate results use int?. A missing colour therefore shows up
    /// as 0 on companies and as null elsewhere. The counts (jobs, contacts, placements, live ones)
    /// are plain ints that default to 0, so a count the source does not supply looks the same as a
    /// true zero.
    /// </summary>
    public class SearchResultCompanySelectDto : CommonDataTransferObject, ISearchResultCompanySelectDto
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the company known as name.
        /// </summary>
        public string KnownAs { get; set; }

        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        public int TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the id of the parent company.
        /// </summary>
        public int ParentCompanyId { get; set; }

        /// <summary>
        /// Gets or sets the name of the parent company.
        /// </summary>
        public string ParentCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the status list item id.
        /// </summary>
        public int StatusListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the status.
        /// </summary>
        public int StatusColour { get; set; }

        /// <summary>
        /// Gets or sets the number of job assignments.
        /// </summary>
        public int JobCount { get; set; }

        /// <summary>
        /// Gets or sets the count of contacts associated with the company.
        /// </summary>
        public int ContactCount { get; set; }

        /// <summary>
        /// Gets or sets the id of the primary address.
        /// </summary>
        public int? PrimaryAddressId { get; set; }

        /// <summary>
        /// Gets or sets the id of the primary company address.
        /// </summary>
        public int PrimaryCompanyAddressId { get; set; }

        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        public string PrimaryAddress { get; set; }

        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        public string DefaultTelephoneExtension { get; set; }

        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        public string DefaultUrl { get; set; }

        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        public string PrimaryPostCode { get; set; }

        /// <summary>
        /// Gets or sets the number of placements associated with the company.
        /// </summary>
        public int PlacementCount { get; set; }

        /// <summary>
        /// Gets or sets the number of live placements associated with the company.
        /// </summary>
        public int LivePlacementCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is exclusive.
        /// </summary>
        public bool IsExclusive { get; set; }

        /// <summary>
        /// Gets or sets the culture notes.
        /// </summary>
        public string CultureNotes { get; set; }

        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        public int CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is customer.
        /// </summary>
        public bool IsCustomer { get; set; }

        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        public string ShortComment { get; set; }

        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        public byte ShortCommentType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is agency.
        /// </summary>
        public bool IsAgency { get; set; }

        /// <summary>
        /// Gets or sets the value indicating whether is umbrella company.
        /// </summary>
        public bool IsUmbrella { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is supplier.
        /// </summary>
        public bool IsSupplier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is competitor.
        /// </summary>
        public bool IsCompetitor { get; set; }

        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        /// <summary>
        /// Gets or sets the image document file id.
        /// </summary>
        public int? ImageDocumentFileId { get; set; }

        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        public int? ImageDocumentId { get; set; }

        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        public int? ImageRecordId { get; set; }

        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        public int? ImageTableId { get; set; }

        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        public int? ImagePermissionGroupId { get; set; }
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

        #region IThinSearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        public int RowNumber { get; set; }
        #endregion

        #region IShortCompanySearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the name of the company size.
        /// </summary>
        public string CompanySizeName { get; set; }

        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        public byte BusinessSector { get; set; }

        /// <summary>
        /// Gets or sets the count of live job assignments associated with the company.
        /// </summary>
        public int LiveJobCount { get; set; }

        /// <summary>
        /// Gets or sets the name of the industry.
        /// </summary>
        public string IndustryName { get; set; }

        /// <summary>
        /// Gets or sets the type of the business.
        /// </summary>
        public byte BusinessType { get; set; }

        /// <summary>
        /// Gets or sets the name of the business type.
        /// </summary>
        public string BusinessTypeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        public string TermsStatusName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        public int? TermsStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        public int? TermsStatus { get; set; }

        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        public DateTime? TermsAgreedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        public DateTime? LastContactedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        public DateTime? NextCallDate { get; set; }

        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        public TimeSpan? NextCallTime { get; set; }

        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        public int FilteredCount { get; set; }

        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        public string CommunicationData { get; set; }

        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        public int? AccessUserGroupId { get; set; }
        #endregion
    }
}
