using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewSelectDto : IInterviewDto
    {
        /// <summary>
        /// This interview's place in the sequence for the submission. Compare it with
        /// HighestInterviewNumber to find the latest.
        /// </summary>
        int InterviewNumber { get; set; }
        /// <summary>
        /// The number of interviewers on this interview.
        /// </summary>
        int InterviewerCount { get; set; }
        int AddressId { get; set; }
        int AddressLinkId { get; set; }
        /// <summary>
        /// Company and contact columns come from the interviewing company's side.
        /// </summary>
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        string CompanyContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactMiddleName { get; set; }
        string CompanyContactLastName { get; set; }
        string CompanyContactJobTitle { get; set; }
        int? JobId { get; set; }
        string JobTitle { get; set; }
        string JobReference { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        /// <summary>
        /// Null when no user group limits access.
        /// </summary>
        int? AccessUserGroupId { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        string TypeName { get; set; }
        int TypeColour { get; set; }
        /// <summary>
        /// These dates are not nullable, so a row with no value arrives as DateTime.MinValue.
        /// </summary>
        DateTime CvSubmittedDateTime { get; set; }
        string CvSubmissionNotes { get; set; }
        /// <summary>
        /// Payment and PaymentInterval are both nullable and are read together.
        /// </summary>
        decimal? Payment { get; set; }
        byte? PaymentInterval { get; set; }
        DateTime OfferedDate { get; set; }
        DateTime RejectedDate { get; set; }
        /// <summary>
        /// The reminders set before and after the interview. Each id and its date are null together
        /// when no reminder is set.
        /// </summary>
        int? BeforeReminderId { get; set; }
        DateTime? BeforeReminderDateTime { get; set; }
        int? AfterReminderId { get; set; }
        DateTime? AfterReminderDateTime { get; set; }
        int WarningCount { get; set; }
        int RestrictionCount { get; set; }
        string ArrangedUserFirstName { get; set; }
        string ArrangedUserLastName { get; set; }
        string CompanyContactDefaultEmail { get; set; }
        string CompanyContactDefaultTelephone { get; set; }
        string DefaultTelephone { get; set; }
        string DefaultEmail { get; set; }
        int? CompanyContactStatusListItemId { get; set; }
        string CompanyContactStatusName { get; set; }
        int? CompanyContactStatusColour { get; set; }
        int? JobStatusListItemId { get; set; }
        string JobStatusName { get; set; }
        int? JobStatusColour { get; set; }
        int? PersonStatusListItemId { get; set; }
        string PersonStatusName { get; set; }
        int? PersonStatusColour { get; set; }
        bool IsActive { get; set; }
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
        int? SuppliedByRecordId { get; set; }
        int? SuppliedByTableId { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByCompanyName { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        /// <summary>
        /// The submission level the person is at now, which may be above the one this interview
        /// belongs to.
        /// </summary>
        int? CurrentPersonSubmissionLevelId { get; set; }
        byte? CurrentPersonSubmissionLevelType { get; set; }
        string CurrentPersonSubmissionLevelStatusName { get; set; }
        byte? CurrentPersonSubmissionLevelSendStatus { get; set; }
        bool IsLatestInterview { get; set; }
        /// <summary>
        /// Row count figures used for paging.
        /// </summary>
        int RecordCount { get; set; }
        int? PreviousSubmissionLevelId { get; set; }
        byte? PreviousLevelRecordType { get; set; }
        bool IsHighestLevelActive { get; set; }
        bool IsHighestLevelDraft { get; set; }
        int? PlacementId { get; set; }
        bool HasApplicantFeedback { get; set; }
        bool HasContactFeedback { get; set; }
        /// <summary>
        /// Image columns for the person record, followed by the same set for the company.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        bool IsAssociatedJobOpen { get; set; }
        DateTime? CompanyImageDateTime { get; set; }
        int? CompanyImageDocumentFileId { get; set; }
        int? CompanyImageDocumentId { get; set; }
        int? CompanyImageRecordId { get; set; }
        int? CompanyImageTableId { get; set; }
        int? CompanyImagePermissionGroupId { get; set; }
        int? CompanyStatusColour { get; set; }
        byte? WorkType { get; set; }
        int? CurrentEntityNumber { get; set; }
        int HighestInterviewNumber { get; set; }
        string HighestLevelStatusName { get; set; }
        byte? PlacementCalculatedStatus { get; set; }
        /// <summary>
        /// The status as an integer mask.
        /// </summary>
        int MaskedStatus { get; set; }
        /// <summary>
        /// The total number of rows matching the query before paging.
        /// </summary>
        int TotalRows { get; set; }
        /// <summary>
        /// Delimited interviewer rows.
        /// </summary>
        string InterviewerData { get; set; }
        /// <summary>
        /// Delimited rows for the submission's levels.
        /// </summary>
        string SubmissionLevelsData { get; set; }
}
}
