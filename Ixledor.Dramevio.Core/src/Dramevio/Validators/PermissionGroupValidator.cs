using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Checks permission groups: Name is required, and ValidateGroup adds a uniqueness check
    /// through the manager.
    /// </summary>
    public class PermissionGroupValidator : BaseDataValidator<IPermissionGroup>
    {
        #region Constructors

        /// <summary>
        /// The manager is also cast back to IPermissionGroupManager in ValidateGroup to reach the
        /// duplicate check.
        /// </summary>
        public PermissionGroupValidator(IPermissionGroupManager manager)
            : base(manager)
        {
            Add(new RequiredValidator("Name", null, ValidationAction.ValidateBoth));
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Validates the permission group item for duplicate only.
        /// </summary>
        /// <param name="item">The IPermissionGroup Item to Validate.</param>
        /// <param name="mode">The Mode.</param>
        /// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
        /// <param name="isCommit">if set to <c>true</c> [is commit].</param>
        /// <returns></returns>
        protected override bool ValidateGroup(IPermissionGroup item, WorkspaceAction mode, bool validateAllErrors,
                                              bool isCommit)
        {
            bool returnValue = true;
            
            // The duplicate test is left to the manager; when it reports a clash, the error is put
            // on Name as ValueMustBeUnique and the item fails.
            if(((IPermissionGroupManager)Manager).IsDuplicatedItem(item))
            {
                AddCustomExceptionMessage("Name", ValidationType.ValueMustBeUnique);
                returnValue = false;
            }

            return returnValue;
        }

        #endregion
    }
}
