namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for PersonSubmissionBulkSendData
  /// </summary>
  public class PersonSubmissionBulkSendDataSelectDto : CommonDataTransferObject, IPersonSubmissionBulkSendDataSelectDto
  {
    /// <summary>
    /// Gets or sets the submission data
    /// </summary>
    public string SubmissionData { get; set; }

    /// <summary>
    /// Gets or sets the posting history data
    /// </summary>
    public string PostingHistoryData { get; set; }

    /// <summary>
    /// Gets or sets the posted document data
    /// </summary>
    public string PostedDocumentData { get; set; }

    /// <summary>
    /// Gets or sets the contact data
    /// </summary>
    public string ContactData { get; set; }

    /// <summary>
    /// Gets or sets the job data
    /// </summary>
    public string JobData { get; set; }

    /// <summary>
    /// Gets or sets the communication data
    /// </summary>
    public string CommunicationData { get; set; }
  }
}
