using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactSelectDto : IPersonDto, ICommonDataTransferObject, ICompanyContactDto
    {
        int CompanyRecordStatus { get; set; }
        /// <inheritdoc />
        int? PrimaryAddressId { get; set; }
        /// <inheritdoc />
        string PrimaryAddress { get; set; }
        /// <inheritdoc />
        string PrimaryPostCode { get; set; }
        /// <inheritdoc />
        string PrimaryLocation { get; set; }
        /// <inheritdoc />
        int? PrimaryGeoLocationId { get; set; }
        string CompanyName { get; set; }
        bool CompanyIsCustomer { get; set; }
        bool CompanyIsAgency { get; set; }
        bool CompanyIsUmbrella { get; set; }
        bool CompanyIsSupplier { get; set; }
        bool CompanyIsCompetitor { get; set; }
        string PrimaryNationality { get; set; }
        string SecondaryNationality { get; set; }
        string CompanyDefaultTelephone { get; set; }
        string CompanyDefaultExtension { get; set; }
        /// <inheritdoc />
        string DefaultTelephone { get; set; }
        /// <inheritdoc />
        string DefaultTelephoneExtension { get; set; }
        /// <inheritdoc />
        string DefaultEmail { get; set; }
        string DefaultMobile { get; set; }
        /// <inheritdoc />
        string StatusName { get; set; }
        /// <inheritdoc />
        int? StatusColour { get; set; }
        string WorkingForTitle { get; set; }
        string WorkingForFirstName { get; set; }
        string WorkingForMiddleName { get; set; }
        string WorkingForLastName { get; set; }
        string CompanyDepartmentName { get; set; }
        int? PreviousCompanyId { get; set; }
        string PreviousCompanyName { get; set; }
        int? MovedToCompanyId { get; set; }
        string MovedToCompanyName { get; set; }
        int JobCount { get; set; }
        int LiveJobCount { get; set; }
        int ActiveJobCount { get; set; }
        int PrePlacementCount { get; set; }
        int PlacementCount { get; set; }
        int LivePlacementCount { get; set; }
        int ActivePlacementCount { get; set; }
        int PermanentPlacementCount { get; set; }
        int ContractPlacementCount { get; set; }
        int TemporaryPlacementCount { get; set; }
        int InterviewCount { get; set; }
        int JobOfferCount { get; set; }
        int AppliedCount { get; set; }
        int ShortlistCount { get; set; }
        int CvSubmissionCount { get; set; }
        int MarketedCvSubmissionCount { get; set; }
        string LinkedInUrl { get; set; }
        /// <inheritdoc />
        string AccessUserGroupName { get; set; }
        DateTime? LastEmailDateTime { get; set; }
        DateTime? NextCallDate { get; set; }
        /// <summary>
        /// The Image values describe the contact's picture and the CompanyImage values the
        /// company's picture; each set is nullable, so either may be absent.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <inheritdoc />
        bool IsFavourite { get; set; }
        int AssigneeCount { get; set; }
        int? TermsStatus { get; set; }
        string TermsStatusName { get; set; }
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int RelatedContactCount { get; set; }
        int? CompanyStatusColour { get; set; }
        bool IsDepartmentOwner { get; set; }
        bool HasEmployees { get; set; }
        /// <summary>
        /// Carries the full row count for paging, repeated on each row, not the number of rows in
        /// this page.
        /// </summary>
        int TotalRows { get; set; }
        int? InheritedAccessUserGroupId { get; set; }
        string CommunicationData { get; set; }
        string MarketingPreferenceData { get; set; }
        string RecruitsForData { get; set; }
        string AddressData { get; set; }
    }
}
