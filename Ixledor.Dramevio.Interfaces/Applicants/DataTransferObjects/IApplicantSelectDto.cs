using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects
{
    public interface IApplicantSelectDto : IPersonDto, ICommonDataTransferObject, IApplicantDto
    {
        DateTime? LastCvReceivedDateTime { get; set; }
        DateTime? LastFormattedCvDateTime { get; set; }
        int? LinkedCompanyId { get; set; }
        int? LinkedCompanyContactId { get; set; }
        string LinkedCompanyName { get; set; }
        /// <inheritdoc />
        string DefaultTelephone { get; set; }
        /// <inheritdoc />
        string DefaultTelephoneExtension { get; set; }
        string DefaultMobile { get; set; }
        /// <inheritdoc />
        int? PrimaryAddressId { get; set; }
        /// <inheritdoc />
        string PrimaryAddress { get; set; }
        /// <inheritdoc />
        string PrimaryPostCode { get; set; }
        /// <inheritdoc />
        int? PrimaryGeoLocationId { get; set; }
        /// <inheritdoc />
        string PrimaryLocation { get; set; }
        int? PlacementCompanyId { get; set; }
        int? PlacementCompanyContactId { get; set; }
        string PlacementCompanyName { get; set; }
        string PlacementContactTitle { get; set; }
        string PlacementContactFirstName { get; set; }
        string PlacementContactMiddleName { get; set; }
        string PlacementContactLastName { get; set; }
        string PlacementJobTitle { get; set; }
        DateTime? PlacementStartDate { get; set; }
        DateTime? PlacementEndDate { get; set; }
        byte? PlacementWorkType { get; set; }
        byte? PlacementWorkCapacity { get; set; }
        byte? PlacementRecordType { get; set; }
        int? PlacementId { get; set; }
        byte? PlacementPaymentInterval { get; set; }
        int? PlacementPaymentCurrencyId { get; set; }
        /// <summary>
        /// Nullable decimal, so no payment stays apart from a payment of zero.
        /// </summary>
        decimal? PlacementCurrentPayment { get; set; }
        string PlacementPaymentCurrency { get; set; }
        int? PlacementJobFunctionListItemId { get; set; }
        string PlacementJobFunctionName { get; set; }
        byte? PlacementWorkArrangement { get; set; }
        bool HasOwners { get; set; }
        bool HasPlacements { get; set; }
        bool HasTradeDetails { get; set; }
        bool HasActivePlacements { get; set; }
        bool HasInterviews { get; set; }
        bool HasPersonSubmissions { get; set; }
        bool HasSources { get; set; }
        bool HasReferences { get; set; }
        bool HasJobCvScans { get; set; }
        bool HasJobOffers { get; set; }
        string PrimaryNationality { get; set; }
        string SecondaryNationality { get; set; }
        bool IsAgencyApplicant { get; set; }
        /// <inheritdoc />
        string DefaultUrl { get; set; }
        /// <inheritdoc />
        string StatusName { get; set; }
        /// <inheritdoc />
        int? StatusColour { get; set; }
        /// <inheritdoc />
        string TypeName { get; set; }
        /// <inheritdoc />
        string DefaultEmail { get; set; }
        DateTime? LastEmailDateTime { get; set; }
        DateTime? NextCallDate { get; set; }
        /// <summary>
        /// Inherits ApplicantDto's Required and length rules, which still apply to this larger
        /// select shape.
        /// </summary>
        TimeSpan? NextCallTime { get; set; }
        int? NextCallAppointmentId { get; set; }
        string GenderName { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <inheritdoc />
        string AccessUserGroupName { get; set; }
        /// <inheritdoc />
        bool IsFavourite { get; set; }
        string Currency { get; set; }
        string CurrencySymbol { get; set; }
        /// <summary>
        /// A non-nullable count, so an unset value reads as 0.
        /// </summary>
        int OtherUrlCount { get; set; }
        string CareerLevelName { get; set; }
        string PlacementIndustryName { get; set; }
        byte? WorkCapacity { get; set; }
        int AssigneeCount { get; set; }
        string JobTitleRequired { get; set; }
        int? CurrentJobOfferId { get; set; }
        bool PermanentWorkRequired { get; set; }
        bool ContractWorkRequired { get; set; }
        bool TemporaryWorkRequired { get; set; }
        int? SubmissionJobId { get; set; }
        int? SubmissionId { get; set; }
        int? InterviewJobId { get; set; }
        int? InterviewId { get; set; }
        int? JobOfferJobId { get; set; }
        int? JobOfferId { get; set; }
        /// <summary>
        /// Held as a plain string with no length or format rule on this type.
        /// </summary>
        string NationalInsuranceNumber { get; set; }
        bool IsPlaced { get; set; }
        DateTime? PlacementCompanyImageDateTime { get; set; }
        int? PlacementCompanyImageDocumentFileId { get; set; }
        int? PlacementCompanyImageDocumentId { get; set; }
        int? PlacementCompanyImageRecordId { get; set; }
        int? PlacementCompanyImageTableId { get; set; }
        int? PlacementCompanyImagePermissionGroupId { get; set; }
        int? PlacementCompanyStatusListItemId { get; set; }
        int? PlacementCompanyStatusColour { get; set; }
        string MarketingPreferenceData { get; set; }
        string CommunicationData { get; set; }
        string AddressData { get; set; }
        /// <summary>
        /// Non-nullable int; an unset value reads as 0.
        /// </summary>
        int TotalRows { get; set; }
    }
}
