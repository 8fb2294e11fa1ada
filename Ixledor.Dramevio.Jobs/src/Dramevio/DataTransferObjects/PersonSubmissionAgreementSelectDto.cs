namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represent the configuration for a PersonSubmissionAgreement
  /// </summary>
  public class PersonSubmissionAgreementSelectDto : PersonSubmissionAgreementDto, IPersonSubmissionAgreementSelectDto
  {
    /// <summary>
    /// Gets or sets a value representing the Job Identifier linked to the Person Submission
    /// </summary>
    public int JobId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person Identifier linked to the Person Submission
    /// </summary>
    public int PersonId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Job Title linked to the Person Submission
    /// </summary>
    public string JobTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person Title of the candidate 
    /// </summary>
    public string PersonTitle { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person's First Name 
    /// </summary>
    public string PersonFirstName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person's Middle Name 
    /// </summary>
    public string PersonMiddleName { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Person's Last Name 
    /// </summary>
    public string PersonLastName { get; set; }

    /// <summary>
    /// Gets or sets the Count of documents
    /// </summary>
    public int DocumentCount { get; set; }

    /// <summary>
    /// Gets or sets the name of the Document
    /// </summary>
    public string DocumentName { get; set; }

    /// <summary>
    /// Gets or sets the File name of the Document
    /// </summary>
    public string DocumentFileName { get; set; }

    /// <summary>
    /// Gets or sets the File Identifier of the Document
    /// </summary>
    public int? DocumentFileId { get; set; }
  }
}
