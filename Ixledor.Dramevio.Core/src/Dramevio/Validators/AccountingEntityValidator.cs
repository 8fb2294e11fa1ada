using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    // This validator ensures that the item is safe to be committed to the repository
    // It should ideally have no dependencies on the user session
    public class AccountingEntityValidator : BaseDataValidator<IAccountingEntity>
    {
        /// <summary>
        /// Registers field rules that run before the group check; both Name and
        /// TimesheetPeriodUnitCount must be present.
        /// </summary>
        public AccountingEntityValidator(IAccountingEntityManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("Name"));
            this.Add(new RequiredValidator("TimesheetPeriodUnitCount"));
        }

        protected override bool ValidateGroup(IAccountingEntity item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            var isValid = true;

            // Name must be unique among accounting entities; a clash also sets IsCreatingDuplicate
            // so callers can tell a duplicate from other failures.
            if (Manager.IsDuplicatePropertyValue(item, "Name", true))
            {
                AddCustomExceptionMessage("Name", ValidationType.DuplicateOnCommit);
                IsCreatingDuplicate = true;
                isValid = false;
            }

            return isValid;
        }

    }
}
