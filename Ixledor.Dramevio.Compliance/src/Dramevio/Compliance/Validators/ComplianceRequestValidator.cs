/*
 * Validates compliance requests. The constructor registers required checks on the source table and
 * record, the target table and record, and the requesting user. ValidateGroup blocks a second open
 * request when a personnel-sourced request is added.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.Validators
{
    public class ComplianceRequestValidator : BaseDataValidator<IComplianceRequest>
    {
        public ComplianceRequestValidator(IBaseBusinessObjectManager<IComplianceRequest> manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("SourceTableId"));
            this.Add(new RequiredValidator("SourceRecordId"));
            this.Add(new RequiredValidator("TargetTableId", null, ValidationAction.AddUpdate, true));
            this.Add(new RequiredValidator("TargetRecordId", null, ValidationAction.AddUpdate, true));
            this.Add(new RequiredValidator("RequestedUserId"));
        }

        protected override bool ValidateGroup(IComplianceRequest item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var flag = true;
            // Only adds whose source is the personnel table are checked. Updates and other source
            // tables return true without scanning Manager.Items.
            if (item.SourceTableId == DramevioTableId.PersonnelList && mode == WorkspaceAction.Add)
            {
                foreach (var compliance in this.Manager.Items)
                {
                    // A match needs the same requesting user, source table and source record, with
                    // no CompletedDateTime. An earlier request for the same person that is already
                    // completed does not block a new one. The first match adds the message and
                    // stops the loop.
                    if (compliance.RequestedUserId == item.RequestedUserId
                         && compliance.SourceTableId == item.SourceTableId
                        && compliance.SourceRecordId == item.SourceRecordId && !compliance.CompletedDateTime.HasValue)
                    {
                        this.AddCustomExceptionMessage("CompletedDateTime", ValidationType.ParentObjectIsInvalid);
                        flag = false;
                        break;
                    }
                }
            }

            return flag;
        }
    }
}
