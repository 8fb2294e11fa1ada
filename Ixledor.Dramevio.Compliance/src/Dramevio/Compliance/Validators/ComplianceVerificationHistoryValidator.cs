/*
 * Validates compliance verification history entries. On add and update, an Exclude-mode equality
 * check rejects a VerificationStatus equal to ComplianceVerificationStatus.Started. No other rule
 * is registered.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.Validators
{
    public class ComplianceVerificationHistoryValidator : BaseDataValidator<IComplianceVerificationHistory>
    {
        public ComplianceVerificationHistoryValidator(IComplianceVerificationHistoryManager manager)
            : base(manager)
        {
            this.Add(new EqualsValidator("VerificationStatus", null, Common.Lib.Enums.ValidationAction.AddUpdate,
               Common.BusinessObjects.Validators.EqualValidationOption.Exclude, ComplianceVerificationStatus.Started, false, false));
        }
    }
}
