/*
 * Validates compliance assignment scenarios. The constructor registers required checks on PersonId
 * and AssignedUserId. ValidateGroup adds the rule that the scenario must point at a compliance
 * request, a job or a placement.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Compliance.Validators
{
    public class ComplianceAssignmentScenarioValidator : BaseDataValidator<IComplianceAssignmentScenario>
    {
        public ComplianceAssignmentScenarioValidator(IComplianceAssignmentScenarioManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("PersonId"));
            this.Add(new RequiredValidator("AssignedUserId"));
        }

        protected override bool ValidateGroup(IComplianceAssignmentScenario item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            // Any one of the three ids is enough: JobId set with the other two null returns true.
            // No message is added before returning false.
            if (!item.ComplianceRequestId.HasValue && !item.JobId.HasValue && !item.PlacementId.HasValue)
            {
                return false;
            }

            return true;
        }
    }
}
