using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobTemplate : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the CompanyId value.
        /// </summary>
        int? CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the CategoryListItemId value.
        /// </summary>
        int? CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the IndustryListItemId value.
        /// </summary>
        int? IndustryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the BusinessTypeListItemId value.
        /// </summary>
        int? BusinessTypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the JobReasonListItemId value.
        /// </summary>
        int? JobReasonListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Title value
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets the Job Type value
        /// </summary>
        JobType JobType { get; set; }
        /// <summary>
        /// Gets or sets the Work Type value
        /// </summary>
        WorkType WorkType { get; set; }
        /// <summary>
        /// Gets or sets the CheckInOption associated with the job template.
        /// </summary>
        PlacementCheckInOption CheckInOption { get; set; }
        /// <summary>
        /// Gets or sets the experience required
        /// </summary>
        decimal? YearsExperience { get; set; }
        /// <summary>
        /// Gets or sets the WorkCapacity
        /// </summary>
        WorkCapacity WorkCapacity { get; set; }
        /// <summary>
        /// Gets or sets the CareerLevelListItemId value
        /// </summary>
        int? CareerLevelListItemId { get; set; }
        /// <summary>
        /// Gets or sets the JobFunctionListItemId value
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Job is a fixed term contract
        /// </summary>
        bool IsFixedTermContract { get; set; }
        /// <summary>
        /// Gets or sets the Job Template Data.
        /// </summary>
        IJobTemplateData TemplateData { get; set; }
}
}
