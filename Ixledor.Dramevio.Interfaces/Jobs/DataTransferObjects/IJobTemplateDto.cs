using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobTemplateDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the Company Identifier
        /// </summary>
        int? CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the Category List Item Identifier
        /// </summary>
        int? CategoryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Industry List Item Identifier
        /// </summary>
        int? IndustryListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Business Type List Item Identifier
        /// </summary>
        int? BusinessTypeListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Reason List Item Identifier
        /// </summary>
        int? JobReasonListItemId { get; set; }
        /// <summary>
        /// Gets or sets the title
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Gets or sets a numeric value representing the job type
        /// </summary>
        byte JobType { get; set; }
        /// <summary>
        /// Gets or sets a numeric value representing the work type
        /// </summary>
        byte WorkType { get; set; }
        /// <summary>
        /// Gets or sets a value representing whether the check in process should be followed
        /// </summary>
        byte CheckInOption { get; set; }
        /// <summary>
        /// Gets or sets the years experience
        /// </summary>
        decimal? YearsExperience { get; set; }
        /// <summary>
        /// Gets or sets the number of roles that the client wishes to fill for this job requisition
        /// </summary>
        byte WorkCapacity { get; set; }
        /// <summary>
        /// Gets or sets the role Level List Item
        /// </summary>
        int? CareerLevelListItemId { get; set; }
        /// <summary>
        /// Gets or sets the Job Function List Item
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this Job is for a fixed term contract
        /// </summary>
        bool IsFixedTermContract { get; set; }
        /// <summary>
        /// Gets or sets a stringified JSON object containing the template data
        /// </summary>
        string TemplateData { get; set; }
}
}
