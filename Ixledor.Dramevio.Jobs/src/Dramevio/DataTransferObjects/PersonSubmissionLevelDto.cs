namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents details of a Confidence Level for a submission
  /// </summary>
  public class PersonSubmissionLevelDto : CommonDataTransferObject, IPersonSubmissionLevelDto
  {
    /// <summary>
    /// Gets or sets a value representing a Person Submission Identifier
    /// </summary>
    public int PersonSubmissionId { get; set; }

    /// <summary>
    /// Gets or sets the record type of the level
    /// </summary>
    public byte RecordType { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Confidence Level Identifier
    /// </summary>
    public int? StatusListItemId { get; set; }

    /// <summary>
    /// Gets or sets a value representing a Note for the Confidence Level
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Method associated with the Confidence Level
    /// </summary>
    public byte? Method { get; set; }
  }
}
