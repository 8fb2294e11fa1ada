using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionLevelSelectDto : IPersonSubmissionLevelDto
    {
        /// <summary>
        /// Null when the submission is not tied to a job.
        /// </summary>
        int? JobId { get; set; }
        int PersonId { get; set; }
        int? CompanyContactId { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        decimal? Payment { get; set; }
        byte? PaymentInterval { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// Not nullable, unlike WorkType and PaymentInterval, so a row always carries a value here.
        /// </summary>
        byte OriginalRecordType { get; set; }
        decimal? Likelihood { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? RespondedUserId { get; set; }
        DateTime? RespondedDateTime { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        DateTime? LastSubmittedDateTime { get; set; }
        int? LastPostingHistoryId { get; set; }
        int? CvMarketingEventId { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        bool IsActive { get; set; }
        bool IsInterviewRequested { get; set; }
        DateTime? LatestInterviewDateTime { get; set; }
        DateTime? LatestOfferDateTime { get; set; }
        DateTime? LatestPrePlacementDateTime { get; set; }
        int? PlacementId { get; set; }
        bool IsAssociatedJobOpen { get; set; }
        int? ReminderId { get; set; }
        DateTime? ReminderDateTime { get; set; }
        string RespondedUserFirstName { get; set; }
        string RespondedUserLastName { get; set; }
        int? SuppliedByRecordId { get; set; }
        int? SuppliedByTableId { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByCompanyName { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        /// <summary>
        /// The Current fields are all null when the submission has no current level.
        /// </summary>
        int? CurrentPersonSubmissionLevelId { get; set; }
        string CurrentPersonSubmissionLevelStatusName { get; set; }
        byte? CurrentPersonSubmissionLevelType { get; set; }
        byte? CurrentPersonSubmissionLevelSendStatus { get; set; }
        byte PostingStatus { get; set; }
        byte SendMethod { get; set; }
        int? PreviousSubmissionLevelId { get; set; }
        byte? PreviousLevelRecordType { get; set; }
        int? PaymentCurrencyId { get; set; }
        string PaymentCurrency { get; set; }
        bool IsHighestLevelActive { get; set; }
        bool IsHighestLevelDraft { get; set; }
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// The Image fields together describe the person's picture; all are null when no picture is
        /// linked.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Same picture layout as the person Image fields, but for the company.
        /// </summary>
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int? CompanyStatusColour { get; set; }
        int? ContactPersonId { get; set; }
        /// <summary>
        /// Same picture layout again, for the contact.
        /// </summary>
        DateTime? ContactImageDateTime { get; set; }
        int? ContactImageDocumentFileId { get; set; }
        int? ContactImageDocumentId { get; set; }
        int? ContactImageRecordId { get; set; }
        int? ContactImageTableId { get; set; }
        int? ContactImagePermissionGroupId { get; set; }
        int? ContactStatusColour { get; set; }
        int? PersonStatusColour { get; set; }
        byte? WorkType { get; set; }
        string CvMarketingEventName { get; set; }
        /// <summary>
        /// Same value on every row of a page, so callers can read the total match count from any
        /// row.
        /// </summary>
        int RecordCount { get; set; }
        string MarketedJobTitle { get; set; }
        string MarketedCompanyName { get; set; }
        int? CurrentEntityNumber { get; set; }
        string HighestLevelStatusName { get; set; }
        byte PlacementCalculatedStatus { get; set; }
        string SubmittedByUserFirstName { get; set; }
        string SubmittedByUserLastName { get; set; }
        /// <summary>
        /// Holds serialized data in a string and is parsed elsewhere, not typed here.
        /// </summary>
        string SubmissionLevelData { get; set; }
        string RecipientData { get; set; }
        /// <summary>
        /// Serialized form of all the levels, as opposed to the single level held in
        /// SubmissionLevelData.
        /// </summary>
        string SubmissionLevelsData { get; set; }
        string PostedDocumentData { get; set; }
}
}
