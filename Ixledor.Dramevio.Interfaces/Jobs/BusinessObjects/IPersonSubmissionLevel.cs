using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionLevel : ICommonBusinessObject, IPersonSubmissionShared
    {
            int PersonId { get; set; }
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
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        RecordImagePermissionGroup ContactRecordImagePermissionGroup { get; set; }
        int? StatusColour { get; set; }
        int? CompanyStatusColour { get; set; }
        int? ContactStatusColour { get; set; }
        int? ReminderId { get; set; }
        /// <summary>
        /// Not a data member, so it is lost when the object is serialized and must be filled in
        /// again afterwards.
        /// </summary>
        DateTime? ReminderDateTime { get; set; }
        int? RecordSourceId { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
        int? SourceRecordId { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByCompanyName { get; set; }
        int? JobId { get; set; }
        string JobTitle { get; set; }
        string CompanyName { get; set; }
        PersonSubmissionLevelRecordType RecordType { get; set; }
        List<IDocument> PostedDocuments { get; set; }
        int PersonSubmissionId { get; set; }
        bool IsActive { get; set; }
        PersonSubmissionLevelRecordType? CurrentPersonSubmissionLevelType { get; set; }
        bool IsHighestLevelActive { get; set; }
        int StatusListItemId { get; set; }
        string Notes { get; set; }
        int? CompanyContactId { get; set; }
        decimal? Payment { get; set; }
        ChargePaymentInterval? PaymentInterval { get; set; }
        decimal? Likelihood { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        int? CvMarketingEventId { get; set; }
        PersonSubmissionLevelMethod SendMethod { get; set; }
        SubmissionPostingStatus PostingStatus { get; set; }
        List<IPerson> Recipients { get; set; }
}
}
