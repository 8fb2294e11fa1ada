using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmission : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the submission levels for this submission.
        /// </summary>
        List<IPersonSubmissionLevel> SubmissionLevels { get; set; }
        /// <summary>
        /// Gets or sets the person submission's posted documents.
        /// </summary>
        List<IDocument> PostedDocuments { get; set; }
        int? JobId { get; set; }
        int PersonId { get; set; }
        int? CompanyContactId { get; set; }
        string Notes { get; set; }
        decimal? Payment { get; set; }
        ChargePaymentInterval? PaymentInterval { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the original record type.
        /// </summary>
        PersonSubmissionLevelRecordType OriginalRecordType { get; set; }
        decimal? Likelihood { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        int? RespondedUserId { get; set; }
        DateTime? RespondedDateTime { get; set; }
        int? RecordSourceId { get; set; }
        /// <summary>
        /// Stores the CV Marketing Event Id.
        /// </summary>
        int? CvMarketingEventId { get; set; }
        int StatusListItemId { get; set; }
        bool IsInterviewRequested { get; set; }
        /// <summary>
        /// Gets or sets the record type.
        /// </summary>
        PersonSubmissionLevelRecordType RecordType { get; set; }
        bool IsActive { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        string SourceName1 { get; set; }
        string SourceName2 { get; set; }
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
        string CompanyName { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        /// <summary>
        /// Add a submission level.
        /// </summary>
        void AddLevel(IPersonSubmissionLevel submissionLevel);
        /// <summary>
        /// Copies the shared submission fields from another submission. Ids such as Id, the payment
        /// currency, the last posting history and the interview and offer dates are not copied, so
        /// they keep this object's own values.
        /// </summary>
        void CopyProperties(IPersonSubmissionShared sourceItem);
}
}
