using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionSelectDto : IPersonSubmissionDto
    {
        int? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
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
