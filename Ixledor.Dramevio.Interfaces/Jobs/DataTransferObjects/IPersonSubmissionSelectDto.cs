using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets a value representing the Job Identifier
        /// </summary>
        int? JobId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person Identifier
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Company Contact Identifier
        /// This is the notify user for when the record is created, so if the notify user is  null it will be the contact doing the person submission
        /// </summary>
        int? CompanyContactId { get; set; }
        /// <summary>
        /// Gets or sets a general note for the job
        /// </summary>
        string Notes { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Payment
        /// </summary>
        decimal? Payment { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Payment Interval
        /// </summary>
        byte? PaymentInterval { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Job Title attached to the Submission
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Original Record Type
        /// The original type of record the outbound email was sent too
        /// </summary>
        byte OriginalRecordType { get; set; }
        /// <summary>
        /// Gets or sets a value representing Likelihood value
        /// </summary>
        decimal? Likelihood { get; set; }
        /// <summary>
        /// Gets or sets the estimated start date
        /// </summary>
        DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets clipping end date
        /// </summary>
        DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Table in which the Person Submission was supplied by
        /// </summary>
        int? SuppliedByTableId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Record in which the Person Submission was supplied by
        /// </summary>
        int? SuppliedByRecordId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the DateTime Person Submission was supplied on
        /// </summary>
        DateTime? SuppliedDateTime { get; set; }
        /// <summary>
        /// Gets or sets a value representing the User Identifier who responded to the person submission
        /// excludes api auto responses
        /// </summary>
        int? RespondedUserId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the DateTime the user responded to the person submission
        /// excludes api auto responses
        /// </summary>
        DateTime? RespondedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the record source identifier
        /// </summary>
        int? RecordSourceId { get; set; }
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Marketing Event Identifier
        /// </summary>
        int? CvMarketingEventId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person Submission Status
        /// </summary>
        int? StatusListItemId { get; set; }
        /// <summary>
        /// Submission row widened with joins from the person, contact, company, job and status
        /// lists for list screens.
        /// </summary>
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string CompanyContactJobTitle { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        bool HasResponded { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByCompanyName { get; set; }
        string CvSubmittedUserFirstName { get; set; }
        string CvSubmittedUserLastName { get; set; }
        string RespondedUserFirstName { get; set; }
        string RespondedUserLastName { get; set; }
        byte? WorkType { get; set; }
        int JobOfferCount { get; set; }
        int InterviewCount { get; set; }
        bool IsRetained { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        /// <summary>
        /// These counts come from the query, so setting them here changes nothing that is stored.
        /// </summary>
        int WarningCount { get; set; }
        int RestrictionCount { get; set; }
        int StatusSystemType { get; set; }
        /// <summary>
        /// The Agreement fields are all null when no agreement is recorded.
        /// </summary>
        byte? AgreementSource { get; set; }
        string AgreementComment { get; set; }
        byte? AgreementStatus { get; set; }
        int? AgreementDocumentFileId { get; set; }
        int SubmissionCount { get; set; }
        bool IsActive { get; set; }
        /// <summary>
        /// Gets or sets a value representing whether the candidate's interview has been requested by client
        /// </summary>
        bool IsInterviewRequested { get; set; }
        DateTime? LatestInterviewDateTime { get; set; }
        string CompanyContactDefaultTelephone { get; set; }
        string CompanyContactDefaultEmail { get; set; }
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
        int? PlacementId { get; set; }
        bool IsAssociatedJobOpen { get; set; }
        DateTime? ReminderDateTime { get; set; }
        int? ReminderId { get; set; }
        string SubmissionLevelData { get; set; }
        /// <summary>
        /// Serialized posted-document data, kept as a string.
        /// </summary>
        string PostingHistoryDocumentData { get; set; }
}
}
