namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.Placements;

    /// <summary>
    /// A Business Object Class for Job Templates.
    /// </summary>
    public class JobTemplate : CommonBusinessObject, IJobTemplate
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the CompanyId value.
        /// </summary>
        public int? CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the CategoryListItemId value.
        /// </summary>
        public int? CategoryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the IndustryListItemId value.
        /// </summary>
        public int? IndustryListItemId { get; set; }

        /// <summary>
        /// Gets or sets the BusinessTypeListItemId value.
        /// </summary>
        public int? BusinessTypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the JobReasonListItemId value.
        /// </summary>
        public int? JobReasonListItemId { get; set; }

        /// <summary>
        /// Gets or sets the Title value
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Gets or sets the Job Type value
        /// </summary>
        public JobType JobType { get; set; }

        /// <summary>
        /// Gets or sets the Work Type value
        /// </summary>
        public WorkType WorkType { get; set; }

        /// <summary>
        /// Gets or sets the CheckInOption associated with the job template.
        /// </summary>
        public PlacementCheckInOption CheckInOption { get; set; }

        /// <summary>
        /// Gets or sets the experience required
        /// </summary>
        public decimal? YearsExperience { get; set; }

        /// <summary>
        /// Gets or sets the WorkCapacity
        /// </summary>
        public WorkCapacity WorkCapacity { get; set; }

        /// <summary>
        /// Gets or sets the CareerLevelListItemId value
        /// </summary>
        public int? CareerLevelListItemId { get; set; }

        /// <summary>
        /// Gets or sets the JobFunctionListItemId value
        /// </summary>
        public int? JobFunctionListItemId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Job is a fixed term contract
        /// </summary>
        public bool IsFixedTermContract { get; set; }

        /// <summary>
        /// Gets or sets the Job Template Data.
        /// </summary>
        public IJobTemplateData TemplateData { get; set; }

        #endregion IJobTemplate

        #region IJobTemplate

        /// <summary>
        /// Gets or sets the CompanyName value.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the CategoryName value.
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// Gets or sets the IndustryName value.
        /// </summary>
        public string IndustryName { get; set; }

        /// <summary>
        /// Gets or sets the BusinessTypeName value.
        /// </summary>
        public string BusinessTypeName { get; set; }

        /// <summary>
        /// Gets or sets the JobReasonName value.
        /// </summary>
        public string JobReasonName { get; set; }

        /// <summary>
        /// Gets or sets the CareerLevelName value.
        /// </summary>
        public string CareerLevelName { get; set; }

        /// <summary>
        /// Gets or sets the JobFunctionName value.
        /// </summary>
        public string JobFunctionName { get; set; }

        #endregion IJobTemplate
    }
}
