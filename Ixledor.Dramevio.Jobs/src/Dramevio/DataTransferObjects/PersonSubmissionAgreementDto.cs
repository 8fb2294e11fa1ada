namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represent the configuration for a PersonSubmissionAgreement
  /// </summary>
  public class PersonSubmissionAgreementDto : CommonDataTransferObject, IPersonSubmissionAgreementDto
  {
    /// <summary>
    /// Gets or sets a value representing the PersonSubmissionAgreement Source
    /// </summary>
    public byte AgreementSource { get; set; }

    /// <summary>
    /// Gets or sets a value representing the PersonSubmission Identifier
    /// </summary>
    public int PersonSubmissionId { get; set; }

    /// <summary>
    /// Gets or sets a value representing a Comment associated with the PersonSubmissionAgreement
    /// </summary>
    public string Comment { get; set; }

    /// <summary>
    /// Gets or sets a value representing the PersonSubmissionAgreement Status
    /// </summary>
    public byte AgreementStatus { get; set; }

    /// <summary>
    /// Gets or sets a value indicating if the PersonSubmissionAgreement is the current selection
    /// </summary>
    public bool IsCurrent { get; set; }
  }
}
