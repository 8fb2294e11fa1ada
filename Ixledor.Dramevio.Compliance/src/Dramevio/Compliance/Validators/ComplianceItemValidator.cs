/*
 * Validates compliance items. On add and update, ParentTableId must be one of five listed table
 * ids. ValidateGroup also requires an industry item to have a parent record chosen.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Compliance.Validators
{
    public class ComplianceItemValidator : BaseDataValidator<IComplianceItem>
    {
        public ComplianceItemValidator(IComplianceItemManager manager)
            : base(manager)
        {
            // IncludeOnly with this list limits ParentTableId to the personnel, placement, client,
            // employer and job tables. Any other table id fails this check.
            this.Add(new EqualsValidator("ParentTableId", ValidationAction.AddUpdate,
                EqualValidationOption.IncludeOnly,
                new List<object>
               	{
               		DramevioTableId.PersonnelList,
					DramevioTableId.Placement,
					DramevioTableId.ClientList,
					DramevioTableId.EmployerList,
					DramevioTableId.Job
               	},
                false, false));
        }

        protected override bool ValidateGroup(IComplianceItem item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var flag = true;

            // An industry item whose ParentRecordId is 0 has no industry selected. The error is
            // raised against SelectedIndustry rather than ParentRecordId. The flag keeps
            // collecting instead of returning early.
            if (item.IsIndustry && item.ParentRecordId == 0)
            {
                this.AddCustomExceptionMessage("SelectedIndustry", ValidationType.ItemRequired);
                flag = false;
            }

            return flag;
        }
    }
}
