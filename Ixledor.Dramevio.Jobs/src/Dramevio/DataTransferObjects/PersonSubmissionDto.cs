namespace Ixledor.Dramevio.DataTransferObjects
{
  using System;
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Base Data Transfer Object that contains information about an Post Quick Action email view
  /// </summary>
  public class PersonSubmissionDto : CommonDataTransferObject, IPersonSubmissionDto
  {
    #region Public properties

    /// <summary>
    /// Gets or sets a value representing the Job Identifier
    /// </summary>
    public int? JobId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person Identifier
    /// </summary>
    public int PersonId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Company Contact Identifier
    /// This is the notify user for when the record is created, so if the notify user is  null it will be the contact doing the person submission
    /// </summary>
    public int? CompanyContactId { get; set; }

    /// <summary>
    /// Gets or sets a general note for the job
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Payment
    /// </summary>
    public decimal? Payment { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Payment Interval
    /// </summary>
    public byte? PaymentInterval { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Job Title attached to the Submission
    /// </summary>
    public string JobTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Original Record Type
    /// The original type of record the outbound email was sent too
    /// </summary>
    public byte OriginalRecordType { get; set; }

    /// <summary>
    /// Gets or sets a value representing Likelihood value
    /// </summary>
    public decimal? Likelihood { get; set; }

    /// <summary>
    /// Gets or sets the estimated start date
    /// </summary>
    public DateTime? StartDate { get; set; }

    /// <summary>
    /// Gets or sets clipping end date
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Table in which the Person Submission was supplied by
    /// </summary>
    public int? SuppliedByTableId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Record in which the Person Submission was supplied by
    /// </summary>
    public int? SuppliedByRecordId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the DateTime Person Submission was supplied on
    /// </summary>
    public DateTime? SuppliedDateTime { get; set; }

    /// <summary>
    /// Gets or sets a value representing the User Identifier who responded to the person submission
    /// excludes api auto responses
    /// </summary>
    public int? RespondedUserId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the DateTime the user responded to the person submission
    /// excludes api auto responses
    /// </summary>
    public DateTime? RespondedDateTime { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Marketing Event Identifier
    /// </summary>
    public int? CvMarketingEventId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person Submission Status
    /// </summary>
    public int? StatusListItemId { get; set; }

    /// <summary>
    /// Gets or sets the record source identifier
    /// </summary>
    public int? RecordSourceId { get; set; }

    /// <summary>
    /// Gets or sets a value representing whether the candidate's interview has been requested by client
    /// </summary>
    public bool IsInterviewRequested { get; set; }
    #endregion
  }
}
