using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobOfferSelectDto : IJobOfferDto
    {
        string PaymentCurrency { get; set; }
        int? AccessUserGroupId { get; set; }
        int? PersonSubmissionId { get; set; }
        int? ReminderId { get; set; }
        DateTime? ReminderDateTime { get; set; }
        /// <summary>
        /// SourceTableId and SourceRecordId together point to the record the offer came from; both
        /// should be null or both set.
        /// </summary>
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
        string CompanyContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactMiddleName { get; set; }
        string CompanyContactLastName { get; set; }
        string CompanyContactJobTitle { get; set; }
        /// <summary>
        /// These contact details belong to the offer's contact; the job's own contact is carried
        /// separately in the JobCompanyContact fields and may be a different person.
        /// </summary>
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        byte StatusType { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// Non-nullable, so a row read without a company join reads zero rather than null.
        /// </summary>
        int CompanyId { get; set; }
        string JobReference { get; set; }
        DateTime? JobStartDate { get; set; }
        DateTime? JobEndDate { get; set; }
        byte WorkType { get; set; }
        int? JobStatusListItemId { get; set; }
        string JobStatusName { get; set; }
        int? JobStatusColour { get; set; }
        int? JobCompanyContactId { get; set; }
        string JobCompanyContactTitle { get; set; }
        string JobCompanyContactFirstName { get; set; }
        string JobCompanyContactMiddleName { get; set; }
        string JobCompanyContactLastName { get; set; }
        string JobCompanyContactJobTitle { get; set; }
        string JobCompanyContactDefaultTelephone { get; set; }
        string JobCompanyContactDefaultEmail { get; set; }
        string CompanyName { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string PersonDefaultTelephone { get; set; }
        string PersonDefaultEmail { get; set; }
        int? PersonStatusListItemId { get; set; }
        string PersonStatusName { get; set; }
        int? PersonStatusColour { get; set; }
        bool IsActive { get; set; }
        /// <summary>
        /// Null means the offer has not been rejected.
        /// </summary>
        DateTime? RejectedDate { get; set; }
        int? SourceMediaId { get; set; }
        string SourceMediaName { get; set; }
        DateTime? CvSubmittedDateTime { get; set; }
        string CvSubmittedUserFirstName { get; set; }
        string CvSubmittedUserLastName { get; set; }
        /// <summary>
        /// Nullable day counts; null means no date was present to count from, not zero days.
        /// </summary>
        int? ExpiryDays { get; set; }
        int? CvSubmittedElapsedDays { get; set; }
        int CompanyAttributeCount { get; set; }
        string ObtainedByUserFirstName { get; set; }
        string ObtainedByUserLastName { get; set; }
        int? SuppliedByRecordId { get; set; }
        /// <summary>
        /// SuppliedByTableId and SuppliedByRecordId identify whoever supplied the candidate; only
        /// the name fields matching that record type are expected to be filled.
        /// </summary>
        int? SuppliedByTableId { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByCompanyName { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        /// <summary>
        /// The Current fields describe the submission level now in force; Previous fields hold the
        /// one before, so both may be null for a first level.
        /// </summary>
        int? CurrentPersonSubmissionLevelId { get; set; }
        string CurrentPersonSubmissionLevelStatusName { get; set; }
        byte? CurrentPersonSubmissionLevelType { get; set; }
        byte? CurrentPersonSubmissionLevelSendStatus { get; set; }
        /// <summary>
        /// RecordCount is a count carried on every row, not a property of this offer alone.
        /// </summary>
        int RecordCount { get; set; }
        int? PreviousSubmissionLevelId { get; set; }
        byte? PreviousLevelRecordType { get; set; }
        bool IsHighestLevelActive { get; set; }
        bool IsHighestLevelDraft { get; set; }
        int? PlacementId { get; set; }
        /// <summary>
        /// Offer and company each have their own image field set; null means no image for that
        /// record.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        DateTime? LastConfirmationSentDateTime { get; set; }
        bool IsAssociatedJobOpen { get; set; }
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int? CompanyStatusColour { get; set; }
        /// <summary>
        /// IsLatestOffer and HighestOfferNumber let callers tell if OfferNumber is the newest
        /// without loading other offers.
        /// </summary>
        bool IsLatestOffer { get; set; }
        int HighestOfferNumber { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Nullable because the offer may have no placement; it goes with PlacementId above.
        /// </summary>
        byte? PlacementCalculatedStatus { get; set; }
        string HighestLevelStatusName { get; set; }
        int? CurrentEntityNumber { get; set; }
        /// <summary>
        /// All submission levels for the offer arrive packed in one serialized string.
        /// </summary>
        string SubmissionLevelsData { get; set; }
}
}
