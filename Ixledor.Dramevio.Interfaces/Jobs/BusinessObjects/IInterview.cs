using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IInterview : ICommonBusinessObject, ISubmissionShared
    {
            int PersonId { get; set; }
        int PersonSubmissionId { get; set; }
        int? CompanyContactId { get; set; }
        int? JobId { get; set; }
        bool IsDraft { get; set; }
        DateTime? InterviewDateTime { get; set; }
        bool IsActive { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        string JobTitle { get; set; }
        string Notes { get; set; }
        int? ArrangedUserId { get; set; }
        DateTime? ArrangedDateTime { get; set; }
        DateTime? SmsSendDateTime { get; set; }
        string Location { get; set; }
        int StatusListItemId { get; set; }
        string ContactPreparation { get; set; }
        string ApplicantPreparation { get; set; }
        int? TypeListItemId { get; set; }
        ReminderOption ReminderOptionBefore { get; set; }
        ReminderOption ReminderOptionAfter { get; set; }
        int? InterviewTimeSlotId { get; set; }
        int PersonSubmissionLevelId { get; set; }
        string Address { get; set; }
        string PostCode { get; set; }
        int? GeoLocationId { get; set; }
        string CompanyName { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        /// <summary>
        /// Stores the Title of this persons record.
        /// </summary>
        string PersonTitle { get; set; }
        /// <summary>
        /// Gets and sets the FirstName of this applicant.
        /// </summary>
        string PersonFirstName { get; set; }
        /// <summary>
        /// Stores the MiddleName of this persons record.
        /// </summary>
        string PersonMiddleName { get; set; }
        /// <summary>
        /// Gets and sets the LastName of this applicant.
        /// </summary>
        string PersonLastName { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        int? StatusColour { get; set; }
        RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }
        int? CompanyStatusColour { get; set; }
        int? ContactStatusColour { get; set; }
        int? RecordSourceId { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        int? SourceRecordId { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByCompanyName { get; set; }
        int InterviewNumber { get; set; }
}
}
