/*
 * Extends InterviewDto with display data gathered for an interview. This covers company, contact,
 * job and person names; status names and colours; reminder ids and times; supplied-by and source
 * details; submission level state; placement data; feedback flags; and two groups of image fields.
 * It holds no logic, and each value is whatever the code filling the object assigns.
 */
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class InterviewSelectDto : InterviewDto, IInterviewSelectDto
    {
        public int InterviewerCount { get; set; }

        /// <summary>
        /// AddressId and AddressLinkId are non-nullable, so an interview with no address reads 0
        /// for both rather than null.
        /// </summary>
        public int AddressId { get; set; }

        public int AddressLinkId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string CompanyContactTitle { get; set; }

        public string CompanyContactFirstName { get; set; }

        public string CompanyContactMiddleName { get; set; }

        public string CompanyContactLastName { get; set; }

        public string CompanyContactJobTitle { get; set; }

        public int? JobId { get; set; }

        public string JobTitle { get; set; }

        public string JobReference { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public int? AccessUserGroupId { get; set; }

        public string StatusName { get; set; }

        public int? StatusColour { get; set; }

        public int? StatusSystemType { get; set; }

        public string TypeName { get; set; }

        /// <summary>
        /// Unlike StatusColour, TypeColour is a plain int, so a missing type colour reads as 0 and
        /// cannot be told apart from a real value of 0.
        /// </summary>
        public int TypeColour { get; set; }

        /// <summary>
        /// CvSubmittedDateTime, OfferedDate and RejectedDate are non-nullable, so an unset date
        /// reads as DateTime.MinValue; compare against that, not null.
        /// </summary>
        public DateTime CvSubmittedDateTime { get; set; }

        public string CvSubmissionNotes { get; set; }

        public decimal? Payment { get; set; }

        public byte? PaymentInterval { get; set; }

        public DateTime OfferedDate { get; set; }

        public DateTime RejectedDate { get; set; }

        public int? SuppliedByTableId { get; set; }

        public int? SuppliedByRecordId { get; set; }

        /// <summary>
        /// These reminder ids and times sit beside the inherited ReminderOptionBefore and
        /// ReminderOptionAfter bytes, and nothing here keeps the two sets in step.
        /// </summary>
        public int? BeforeReminderId { get; set; }

        public DateTime? BeforeReminderDateTime { get; set; }

        public int? AfterReminderId { get; set; }

        public DateTime? AfterReminderDateTime { get; set; }

        public int InterviewNumber { get; set; }

        public int WarningCount { get; set; }

        public int RestrictionCount { get; set; }

        public string ArrangedUserFirstName { get; set; }

        public string ArrangedUserLastName { get; set; }

        public string CompanyContactDefaultEmail { get; set; }

        public string CompanyContactDefaultTelephone { get; set; }

        public string DefaultEmail { get; set; }

        public string DefaultTelephone { get; set; }

        public int? CompanyContactStatusListItemId { get; set; }

        public string CompanyContactStatusName { get; set; }

        public int? CompanyContactStatusColour { get; set; }

        public int? JobStatusListItemId { get; set; }

        public string JobStatusName { get; set; }

        public int? JobStatusColour { get; set; }

        public int? PersonStatusListItemId { get; set; }

        public string PersonStatusName { get; set; }

        public int? PersonStatusColour { get; set; }

        public bool IsActive { get; set; }

        public string SuppliedByPersonTitle { get; set; }

        public string SuppliedByPersonFirstName { get; set; }

        public string SuppliedByPersonMiddleName { get; set; }

        public string SuppliedByPersonLastName { get; set; }

        public string SuppliedByCompanyName { get; set; }

        public string SourceName1 { get; set; }

        public string SourceName2 { get; set; }

        /// <summary>
        /// The current, previous and highest submission level fields describe levels other than the
        /// inherited PersonSubmissionLevelId. The level type and send status are raw bytes with no
        /// enum applied here.
        /// </summary>
        public int? CurrentPersonSubmissionLevelId { get; set; }

        public string CurrentPersonSubmissionLevelStatusName { get; set; }

        public byte? CurrentPersonSubmissionLevelType { get; set; }

        public byte? CurrentPersonSubmissionLevelSendStatus { get; set; }

        public int? PreviousSubmissionLevelId { get; set; }

        public byte? PreviousLevelRecordType { get; set; }

        /// <summary>
        /// InterviewerData and SubmissionLevelsData are packed text, not collections.
        /// InterviewerCount is set separately and is not derived from InterviewerData.
        /// </summary>
        public string InterviewerData { get; set; }

        public int RecordCount { get; set; }

        public int? SourceTableId { get; set; }

        public int? SourceRecordId { get; set; }

        public int? MediaChannelListItemId { get; set; }

        public bool IsHighestLevelActive { get; set; }

        public bool IsHighestLevelDraft { get; set; }

        public string SubmissionLevelsData { get; set; }

        public int? PlacementId { get; set; }

        public bool HasApplicantFeedback { get; set; }

        public bool HasContactFeedback { get; set; }

        /// <summary>
        /// Image fields with no prefix and those prefixed Company form two parallel groups of six:
        /// date, document file, document, record, table and permission group ids.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }

        public int? ImageDocumentFileId { get; set; }

        public int? ImageDocumentId { get; set; }

        public int? ImageRecordId { get; set; }

        public int? ImageTableId { get; set; }

        public int? ImagePermissionGroupId { get; set; }

        public bool IsAssociatedJobOpen { get; set; }

        public DateTime? CompanyImageDateTime { get; set; }

        public int? CompanyImageDocumentFileId { get; set; }

        public int? CompanyImageDocumentId { get; set; }

        public int? CompanyImageRecordId { get; set; }

        public int? CompanyImageTableId { get; set; }

        public int? CompanyImagePermissionGroupId { get; set; }

        public int? CompanyStatusColour { get; set; }

        public byte? WorkType { get; set; }

        public int? CurrentEntityNumber { get; set; }

        /// <summary>
        /// IsLatestInterview, InterviewNumber and HighestInterviewNumber are independent values;
        /// nothing here checks that the flag agrees with the two numbers.
        /// </summary>
        public bool IsLatestInterview { get; set; }

        public int HighestInterviewNumber { get; set; }

        public string HighestLevelStatusName { get; set; }

        public byte? PlacementCalculatedStatus { get; set; }

        public int MaskedStatus { get; set; }

        /// <summary>
        /// TotalRows and RecordCount are separate counts supplied with the row; this class computes
        /// neither.
        /// </summary>
        public int TotalRows { get; set; }
    }
}
