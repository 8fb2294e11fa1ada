using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Compliance;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IComplianceAssignmentScenarioDao : IBaseDataAccessObject<IComplianceAssignmentScenarioDto>
    {
        /// <summary>
        /// Calls the same procedure as Select but passes only Id, so the procedure has to accept
        /// the other parameters being absent. It returns the first row, or whatever ExecuteFirst
        /// gives when there are no rows.
        /// </summary>
        IComplianceAssignmentScenarioSelectDto SelectFirst(int id);
        /// <summary>
        /// Null ids are passed through as filters. The status enum is sent as a byte, so its
        /// underlying values must match the codes the procedure expects.
        /// </summary>
        ICollection<IComplianceAssignmentScenarioSelectDto> Select(int? assignedUserId, int? personId, ComplianceRequestStatus option, int? id);
    }
}
