namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for DBTABLEID_JobTemplateRecordLink
  /// </summary>
  public class JobTemplateRecordLinkDto : CommonDataTransferObject, IJobTemplateRecordLinkDto
  {
    /// <summary>
    /// Gets or sets the Job Template Identifier
    /// </summary>
    public int JobTemplateId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Table the record belongs to
    /// </summary>
    public int LinkedTableId { get; set; }

    /// <summary>
    /// Gets or sets a value representing the Record the record belong to
    /// </summary>
    public int LinkedRecordId { get; set; }
  }
}
