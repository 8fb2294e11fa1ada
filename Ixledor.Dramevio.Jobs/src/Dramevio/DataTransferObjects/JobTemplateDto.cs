namespace Ixledor.Dramevio.DataTransferObjects
{
  using System;
  using Ixledor.Common.DataTransferObjects;
  using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

  /// <summary>
  /// Data transfer object that represents the table record for DBTABLEID_JobTemplate
  /// </summary>
  public class JobTemplateDto : CommonDataTransferObject, IJobTemplateDto
  {
    /// <summary>
    /// Gets or sets the Company Identifier
    /// </summary>
    public int? CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the Category List Item Identifier
    /// </summary>
    public int? CategoryListItemId { get; set; }

    /// <summary>
    /// Gets or sets the Industry List Item Identifier
    /// </summary>
    public int? IndustryListItemId { get; set; }

    /// <summary>
    /// Gets or sets the Business Type List Item Identifier
    /// </summary>
    public int? BusinessTypeListItemId { get; set; }

    /// <summary>
    /// Gets or sets the Reason List Item Identifier
    /// </summary>
    public int? JobReasonListItemId { get; set; }

    /// <summary>
    /// Gets or sets the title
    /// </summary>
    public string JobTitle { get; set; }

    /// <summary>
    /// Gets or sets a numeric value representing the job type
    /// </summary>
    public byte JobType { get; set; }

    /// <summary>
    /// Gets or sets a numeric value representing the work type
    /// </summary>
    public byte WorkType { get; set; }

    /// <summary>
    /// Gets or sets a value representing whether the check in process should be followed
    /// </summary>
    public byte CheckInOption { get; set; }

    /// <summary>
    /// Gets or sets the years experience
    /// </summary>
    public decimal? YearsExperience { get; set; }

    /// <summary>
    /// Gets or sets the number of roles that the client wishes to fill for this job requisition
    /// </summary>
    public byte WorkCapacity { get; set; }

    /// <summary>
    /// Gets or sets the role Level List Item
    /// </summary>
    public int? CareerLevelListItemId { get; set; }

    /// <summary>
    /// Gets or sets the Job Function List Item
    /// </summary>
    public int? JobFunctionListItemId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this Job is for a fixed term contract
    /// </summary>
    public bool IsFixedTermContract { get; set; }

    /// <summary>
    /// Gets or sets a stringified JSON object containing the template data
    /// </summary>
    public string TemplateData { get; set; }
  }
}
