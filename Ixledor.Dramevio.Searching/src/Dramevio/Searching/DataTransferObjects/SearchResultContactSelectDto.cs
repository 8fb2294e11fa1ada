using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    /// <summary>
    /// Client contact row returned by global search. It combines the contact's own fields with
    /// fields copied from its company (the Company-prefixed flags and telephone) and from the
    /// contact it works for. Two sets of address data are kept: Primary* and the plain
    /// Address/PostCode/Location. Moved-to and previous company ids are non-nullable, so "none" is
    /// 0 rather than null. Only the birth parts, dates, terms and image members can be null.
    /// </summary>
    public class SearchResultContactSelectDto : CommonDataTransferObject, ISearchResultContactSelectDto
    {
        /// <summary>
        /// The constructor runs before any property is filled. IsMarketingAllowed keeps this value
        /// unless the result row sets it.
        /// </summary>
        public SearchResultContactSelectDto()
        {
            // Same default as the candidate result: marketing is allowed unless a row says
            // otherwise. Removing this line would turn every contact whose row omits the flag into
            // opted out, because a bool defaults to false.
            this.IsMarketingAllowed = true;
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the known as.
        /// </summary>
        public string KnownAs { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        public int CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the id of the primary address.
        /// </summary>
        public int? PrimaryAddressId { get; set; }

        /// <summary>
        /// Gets or sets the id of the address.
        /// </summary>
        public int AddressId { get; set; }

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        public DateTime? LastContactedDateTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is company is customer.
        /// </summary>
        public bool CompanyIsCustomer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is company is agency.
        /// </summary>
        public bool CompanyIsAgency { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is company is supplier.
        /// </summary>
        public bool CompanyIsSupplier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether company is an umbrella company.
        /// </summary>
        public bool CompanyIsUmbrella { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is company is competitor.
        /// </summary>
        public bool CompanyIsCompetitor { get; set; }

        /// <summary>
        /// Gets or sets the company default telephone.
        /// </summary>
        public string CompanyDefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the company default extension.
        /// </summary>
        public string CompanyDefaultExtension { get; set; }

        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        public string PrimaryAddress { get; set; }

        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        public string PrimaryPostCode { get; set; }

        /// <summary>
        /// Gets or sets the primary location.
        /// </summary>
        public string PrimaryLocation { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Gets or sets the registration type.
        /// </summary>
        public byte RegistrationType { get; set; }

        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        public int TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude email.
        /// </summary>
        public bool ExcludeEmail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude letter.
        /// </summary>
        public bool ExcludeLetter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether exclude sms.
        /// </summary>
        public bool ExcludeSms { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is invoice contact.
        /// </summary>
        public bool IsInvoiceContact { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is hiring manager.
        /// </summary>
        public bool IsHiringManager { get; set; }

        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        public string ShortComment { get; set; }

        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        public byte ShortCommentType { get; set; }

        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        public int CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the working for company contact id.
        /// </summary>
        public int WorkingForCompanyContactId { get; set; }

        /// <summary>
        /// Gets or sets the working for title.
        /// </summary>
        public string WorkingForTitle { get; set; }

        /// <summary>
        /// Gets or sets the working for first name.
        /// </summary>
        public string WorkingForFirstName { get; set; }

        /// <summary>
        /// Gets or sets the working for middle name.
        /// </summary>
        public string WorkingForMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the working for last name.
        /// </summary>
        public string WorkingForLastName { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the person profile.
        /// </summary>
        public string PersonProfile { get; set; }

        /// <summary>
        /// Gets or sets the moved to company id.
        /// </summary>
        public int MovedToCompanyId { get; set; }

        /// <summary>
        /// Gets or sets the name of the moved to company.
        /// </summary>
        public string MovedToCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the previous company id.
        /// </summary>
        public int PreviousCompanyId { get; set; }

        /// <summary>
        /// Gets or sets the name of the previous company.
        /// </summary>
        public string PreviousCompanyName { get; set; }

        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        public string DefaultTelephone { get; set; }

        /// <summary>
        /// Gets or sets the default mobile.
        /// </summary>
        public string DefaultMobile { get; set; }

        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        public string DefaultEmail { get; set; }

        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        public string DefaultUrl { get; set; }

        /// <summary>
        /// Gets or sets the company department id.
        /// </summary>
        public int CompanyDepartmentId { get; set; }

        /// <summary>
        /// Gets or sets the name of the company department.
        /// </summary>
        public string CompanyDepartmentName { get; set; }

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        public string Profile { get; set; }

        /// <summary>
        /// Gets or sets the contact level.
        /// </summary>
        public byte ContactLevel { get; set; }

        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        public byte BusinessSector { get; set; }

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
        /// Gets or sets the count of job assignments.
        /// </summary>
        public int JobCount { get; set; }

        /// <summary>
        /// Gets or sets the count of placements.
        /// </summary>
        public int PlacementCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live placements.
        /// </summary>
        public int LivePlacementCount { get; set; }

        /// <summary>
        /// Gets or sets the count of live job assignments.
        /// </summary>
        public int LiveJobCount { get; set; }

        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        public string TermsStatusName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        public int? TermsStatusColour { get; set; }

        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        public DateTime? TermsAgreedDateTime { get; set; }

        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        public int? TermsStatus { get; set; }

        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        public DateTime? NextCallDate { get; set; }

        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        public TimeSpan? NextCallTime { get; set; }

        /// <summary>
        /// Gets or sets the birth year.
        /// </summary>
        public short? BirthYear { get; set; }

        /// <summary>
        /// Gets or sets the birth month.
        /// </summary>
        public byte? BirthMonth { get; set; }

        /// <summary>
        /// Gets or sets the birth day.
        /// </summary>
        public byte? BirthDay { get; set; }

        /// <summary>
        /// Gets or sets the id of the person.
        /// </summary>
        public int PersonId { get; set; }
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

        #region IRecordImageSelectDto Members
        /// <summary>
        /// Gets or sets a value indicating whether is marketing allowed.
        /// </summary>
        public bool IsMarketingAllowed { get; set; }

        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        /// <summary>
        /// Gets or sets the file id of the image document.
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

        #region IThinCompanySearchResultSelectDto Members
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        public int RowNumber { get; set; }

        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        public string CommunicationData { get; set; }

        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// Gets or sets the colour of the status.
        /// </summary>
        public int? StatusColour { get; set; }

        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        public int FilteredCount { get; set; }

        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        public string DefaultTelephoneExtension { get; set; }

        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        public int? AccessUserGroupId { get; set; }
        #endregion
    }
}
