namespace Ixledor.Dramevio.DataTransferObjects
{
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for DBTABLEID_JobTemplate
  /// </summary>
  public class JobTemplateSelectDto : JobTemplateDto, IJobTemplateSelectDto
  {
    /// <summary>
    /// Gets or sets the name of the company
    /// </summary>
    public string CompanyName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Category List Item
    /// </summary>
    public string CategoryName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Industry List Item
    /// </summary>
    public string IndustryName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Business Type List Item
    /// </summary>
    public string BusinessTypeName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Reason List Item
    /// </summary>
    public string JobReasonName { get; set; }

    /// <summary>
    /// Gets or sets the name of the role Level List Item
    /// </summary>
    public string CareerLevelName { get; set; }

    /// <summary>
    /// Gets or sets the name of the Job Function List Item
    /// </summary>
    public string JobFunctionName { get; set; }
  }
}
