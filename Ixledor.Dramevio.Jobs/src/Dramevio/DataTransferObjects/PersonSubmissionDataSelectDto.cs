namespace Ixledor.Dramevio.DataTransferObjects
{
  using System;
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for PersonSubmissionData
  /// </summary>
  public class PersonSubmissionDataSelectDto : CommonDataTransferObject, IPersonSubmissionDataSelectDto
  {
    /// <summary>
    /// Gets or sets the posting history data
    /// </summary>
    public string PostingHistoryData { get; set; }

    /// <summary>
    /// Gets or sets the posting history document data
    /// </summary>
    public string PostingHistoryDocumentData { get; set; }

    /// <summary>
    /// Gets or sets the record source data
    /// </summary>
    public string RecordSourceData { get; set; }

    /// <summary>
    /// Gets or sets the record link recipient data
    /// </summary>
    public string RecordLinkRecipientData { get; set; }

    /// <summary>
    /// Gets or sets the job data
    /// </summary>
    public string JobData { get; set; }

    /// <summary>
    /// Gets or sets the contact data
    /// </summary>
    public string ContactData { get; set; }

    /// <summary>
    /// Gets or sets the contacts data
    /// </summary>
    public string ContactsData { get; set; }

    /// <summary>
    /// Gets or sets the submission data
    /// </summary>
    public string SubmissionData { get; set; }

    /// <summary>
    /// Gets or sets the Last Date and time a person was marketed to
    /// Gets set when it has been marketed to for the job post and still within 60 days
    /// </summary>
    public DateTime? LastMarketedToDate { get; set; }

    /// <summary>
    /// Gets or sets the contact details for the recipient
    /// </summary>
    public string RecipientContactData { get; set; }

    /// <summary>
    /// Gets or sets the person exclusion data
    /// </summary>
    public string PersonExclusionData { get; set; }

    /// <summary>
    /// Gets or sets the custom field value data
    /// </summary>
    public string CustomFieldValueData { get; set; }

    /// <summary>
    /// Gets or sets the previous communication data
    /// </summary>
    public string MarketingEventData { get; set; }

    /// <summary>
    /// Gets or sets the marketed submission data
    /// </summary>
    public string MarketedSubmissionData { get; set; }

    /// <summary>
    /// Gets or sets the InactiveStartDate
    /// </summary>
    /// <remarks>Used for selecting data for reminder mailing</remarks>
    public DateTime? InactiveStartDate { get; set; }

    /// <summary>
    /// Gets or sets the InactiveEndDate
    /// </summary>
    /// <remarks>Used for selecting data for reminder mailing</remarks>
    public DateTime? InactiveEndDate { get; set; }
  }
}
