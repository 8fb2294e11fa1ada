using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Compliance;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IComplianceAssignmentScenario : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the PersonId.
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Gets or sets the AssignedUserId.
        /// </summary>
        int AssignedUserId { get; set; }
        /// <summary>
        /// Gets or sets the PlacementId.
        /// </summary>
        int? PlacementId { get; set; }
        /// <summary>
        /// Gets or sets the JobId.
        /// </summary>
        int? JobId { get; set; }
        /// <summary>
        /// Gets or sets the JobFunctionListItemId.
        /// </summary>
        int? JobFunctionListItemId { get; set; }
        /// <summary>
        /// Gets or sets the ComplianceRequestId.
        /// </summary>
        int? ComplianceRequestId { get; set; }
        /// <summary>
        /// Gets or sets the Notes.
        /// </summary>
        string Notes { get; set; }
        /// <summary>
        /// Gets or sets the CompletedDateTime.
        /// </summary>
        DateTime? CompletedDateTime { get; set; }
        /// <summary>
        /// Gets or sets the Priority.
        /// </summary>
        Priority Priority { get; set; }
        /// <summary>
        /// Gets the ScenarioType.
        /// </summary>
        ComplianceScenarioType ScenarioType { get; }
        /// <summary>
        /// Gets or sets the CompanyId.
        /// </summary>
        int? CompanyId { get; set; }
    }
}
