using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IComplianceAssignmentScenarioDto : ICommonDataTransferObject
    {
        /// <summary>
        /// Person being assessed; required, unlike the optional placement, job and request links.
        /// </summary>
        int PersonId { get; set; }
        int AssignedUserId { get; set; }
        /// <summary>
        /// Null when the scenario is not tied to a placement.
        /// </summary>
        int? PlacementId { get; set; }
        int? JobId { get; set; }
        int? JobFunctionListItemId { get; set; }
        int? ComplianceRequestId { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Null while the scenario is still open.
        /// </summary>
        DateTime? CompletedDateTime { get; set; }
        /// <summary>
        /// A byte field, so valid values run from 0 to 255.
        /// </summary>
        byte Priority { get; set; }
    }
}
