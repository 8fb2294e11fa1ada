using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionDto : ICommonDataTransferObject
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
        /// <summary>
        /// Gets or sets a value representing the Marketing Event Identifier
        /// </summary>
        int? CvMarketingEventId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Person Submission Status
        /// </summary>
        int? StatusListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value representing whether the candidate's interview has been requested by client
        /// </summary>
        bool IsInterviewRequested { get; set; }
}
}
