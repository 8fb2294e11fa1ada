using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects
{
    public interface ISearchResultContactSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the title.
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        string MiddleName { get; set; }
        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        string LastName { get; set; }
        /// <summary>
        /// Gets or sets the known as.
        /// </summary>
        string KnownAs { get; set; }
        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the id of the company.
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the id of the primary address.
        /// </summary>
        int? PrimaryAddressId { get; set; }
        /// <summary>
        /// Gets or sets the id of the address.
        /// </summary>
        int AddressId { get; set; }
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the last contacted date time.
        /// </summary>
        DateTime? LastContactedDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is company is customer.
        /// </summary>
        bool CompanyIsCustomer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is company is agency.
        /// </summary>
        bool CompanyIsAgency { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is company is supplier.
        /// </summary>
        bool CompanyIsSupplier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether company is an umbrella company.
        /// </summary>
        bool CompanyIsUmbrella { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is company is competitor.
        /// </summary>
        bool CompanyIsCompetitor { get; set; }
        /// <summary>
        /// Gets or sets the company default telephone.
        /// </summary>
        string CompanyDefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the company default extension.
        /// </summary>
        string CompanyDefaultExtension { get; set; }
        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets or sets the primary post code.
        /// </summary>
        string PrimaryPostCode { get; set; }
        /// <summary>
        /// Gets or sets the primary location.
        /// </summary>
        string PrimaryLocation { get; set; }
        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        string Address { get; set; }
        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        string PostCode { get; set; }
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        string Location { get; set; }
        /// <summary>
        /// Gets or sets the registration type.
        /// </summary>
        byte RegistrationType { get; set; }
        /// <summary>
        /// Gets or sets the type list item id.
        /// </summary>
        int TypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        string TypeName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is invoice contact.
        /// </summary>
        bool IsInvoiceContact { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is hiring manager.
        /// </summary>
        bool IsHiringManager { get; set; }
        /// <summary>
        /// Gets or sets the short comment.
        /// </summary>
        string ShortComment { get; set; }
        /// <summary>
        /// Gets or sets the short comment type.
        /// </summary>
        byte ShortCommentType { get; set; }
        /// <summary>
        /// Gets or sets the category list item id.
        /// </summary>
        int CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the name of the category.
        /// </summary>
        string CategoryName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude email.
        /// </summary>
        bool ExcludeEmail { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude letter.
        /// </summary>
        bool ExcludeLetter { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether exclude sms.
        /// </summary>
        bool ExcludeSms { get; set; }
        /// <summary>
        /// Gets or sets the working for company contact id.
        /// </summary>
        int WorkingForCompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets the working for title.
        /// </summary>
        string WorkingForTitle { get; set; }
        /// <summary>
        /// Gets or sets the working for first name.
        /// </summary>
        string WorkingForFirstName { get; set; }
        /// <summary>
        /// Gets or sets the working for middle name.
        /// </summary>
        string WorkingForMiddleName { get; set; }
        /// <summary>
        /// Gets or sets the working for last name.
        /// </summary>
        string WorkingForLastName { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets the person profile.
        /// </summary>
        string PersonProfile { get; set; }
        /// <summary>
        /// Gets or sets the moved to company id.
        /// </summary>
        int MovedToCompanyId { get; set; }
        /// <summary>
        /// Gets or sets the name of the moved to company.
        /// </summary>
        string MovedToCompanyName { get; set; }
        /// <summary>
        /// Gets or sets the previous company id.
        /// </summary>
        int PreviousCompanyId { get; set; }
        /// <summary>
        /// Gets or sets the name of the previous company.
        /// </summary>
        string PreviousCompanyName { get; set; }
        /// <summary>
        /// Gets or sets the default telephone.
        /// </summary>
        string DefaultTelephone { get; set; }
        /// <summary>
        /// Gets or sets the default telephone extension.
        /// </summary>
        string DefaultTelephoneExtension { get; set; }
        /// <summary>
        /// Gets or sets the default mobile.
        /// </summary>
        string DefaultMobile { get; set; }
        /// <summary>
        /// Gets or sets the default email.
        /// </summary>
        string DefaultEmail { get; set; }
        /// <summary>
        /// Gets or sets the default url.
        /// </summary>
        string DefaultUrl { get; set; }
        /// <summary>
        /// Gets or sets the company department id.
        /// </summary>
        int CompanyDepartmentId { get; set; }
        /// <summary>
        /// Gets or sets the name of the company department.
        /// </summary>
        string CompanyDepartmentName { get; set; }
        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        string Profile { get; set; }
        /// <summary>
        /// Gets or sets the contact level.
        /// </summary>
        byte ContactLevel { get; set; }
        /// <summary>
        /// Gets or sets the id of the person.
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Gets or sets the business sector.
        /// </summary>
        byte BusinessSector { get; set; }
        /// <summary>
        /// Gets or sets the name of the industry.
        /// </summary>
        string IndustryName { get; set; }
        /// <summary>
        /// Gets or sets the type of the business.
        /// </summary>
        byte BusinessType { get; set; }
        /// <summary>
        /// Gets or sets the name of the business type.
        /// </summary>
        string BusinessTypeName { get; set; }
        /// <summary>
        /// Gets or sets the count of job assignments.
        /// </summary>
        int JobCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live job assignments.
        /// </summary>
        int LiveJobCount { get; set; }
        /// <summary>
        /// Gets or sets the count of placements.
        /// </summary>
        int PlacementCount { get; set; }
        /// <summary>
        /// Gets or sets the count of live placements.
        /// </summary>
        int LivePlacementCount { get; set; }
        /// <summary>
        /// Gets or sets the terms status.
        /// </summary>
        int? TermsStatus { get; set; }
        /// <summary>
        /// Gets or sets the name of the terms status.
        /// </summary>
        string TermsStatusName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the terms status.
        /// </summary>
        int? TermsStatusColour { get; set; }
        /// <summary>
        /// Gets or sets the date when terms were agreed.
        /// </summary>
        DateTime? TermsAgreedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the next call date.
        /// </summary>
        DateTime? NextCallDate { get; set; }
        /// <summary>
        /// Gets or sets the next call time.
        /// </summary>
        TimeSpan? NextCallTime { get; set; }
        /// <summary>
        /// Gets or sets the birth year.
        /// </summary>
        short? BirthYear { get; set; }
        /// <summary>
        /// Gets or sets the birth month.
        /// </summary>
        byte? BirthMonth { get; set; }
        /// <summary>
        /// Gets or sets the birth day.
        /// </summary>
        byte? BirthDay { get; set; }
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
        /// Gets or sets the name of the status.
        /// </summary>
        string StatusName { get; set; }
        /// <summary>
        /// Gets or sets the colour of the status.
        /// </summary>
        int? StatusColour { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether is marketing allowed.
        /// </summary>
        bool IsMarketingAllowed { get; set; }
        /// <summary>
        /// Gets or sets the image date time.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Gets or sets the file id of the image document.
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Gets or sets the image document id.
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Gets or sets the image record id.
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Gets or sets the image table id.
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Gets or sets the image permission group id.
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Gets or sets the row number.
        /// </summary>
        int RowNumber { get; set; }
        /// <summary>
        /// Gets or sets the filtered count.
        /// </summary>
        int FilteredCount { get; set; }
        /// <summary>
        /// Gets or sets the access user group id.
        /// </summary>
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// Gets or sets the communication data.
        /// </summary>
        string CommunicationData { get; set; }
}
}
