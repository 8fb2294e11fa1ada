/*
 * Validates compliance record links. On add and update, TableId may only be the ComplianceItem
 * table id. No ValidateGroup override is declared here, so this class adds no group rule.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Compliance.Validators
{
    public class ComplianceRecordLinkValidator : BaseDataValidator<IComplianceRecordLink>
    {
        public ComplianceRecordLinkValidator(IBaseBusinessObjectManager<IComplianceRecordLink> manager)
            : base(manager)
        {
            this.Add(new EqualsValidator("TableId", ValidationAction.AddUpdate,
                EqualValidationOption.IncludeOnly,
                new List<object>
                {
                    DramevioTableId.ComplianceItem
                },
                false, false));
        }
    }
}
