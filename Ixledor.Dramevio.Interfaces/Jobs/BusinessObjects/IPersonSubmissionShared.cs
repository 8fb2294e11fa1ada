using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IPersonSubmissionShared : ISubmissionShared
    {
            DateTime? RespondedDateTime { get; set; }
        string RespondedUserFirstName { get; set; }
        string RespondedUserLastName { get; set; }
        int? RespondedUserId { get; set; }
        int? JobId { get; set; }
        int PersonId { get; set; }
        int? CompanyContactId { get; set; }
        string Notes { get; set; }
        decimal? Payment { get; set; }
        ChargePaymentInterval? PaymentInterval { get; set; }
        string JobTitle { get; set; }
        decimal? Likelihood { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        DramevioTableId? SuppliedByTableId { get; set; }
        int? SuppliedByRecordId { get; set; }
        DateTime? SuppliedDateTime { get; set; }
        DramevioTableId? SourceTableId { get; set; }
        int? SourceRecordId { get; set; }
        int? MediaChannelListItemId { get; set; }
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
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        string CompanyName { get; set; }
        string StatusName { get; set; }
        int? StatusColour { get; set; }
        string SuppliedByPersonTitle { get; set; }
        string SuppliedByPersonFirstName { get; set; }
        string SuppliedByPersonMiddleName { get; set; }
        string SuppliedByPersonLastName { get; set; }
        string SuppliedByCompanyName { get; set; }
        string CvSubmittedUserFirstName { get; set; }
        string CvSubmittedUserLastName { get; set; }
        WorkType WorkType { get; set; }
        bool IsActive { get; set; }
        bool IsInterviewRequested { get; set; }
        int? PlacementId { get; set; }
        bool IsAssociatedJobOpen { get; set; }
}
}
