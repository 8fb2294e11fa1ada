using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.PermissionSet"/>.
    /// </summary>
    public class PermissionSetValidator : BaseDataValidator<IPermissionSet>
    {
        #region Constructors

        public PermissionSetValidator(IBaseBusinessObjectManager<IPermissionSet> manager)
            : base(manager)
        {
            // PermissionGroupId is required, so a permission set always belongs to a group.
            Add(new RequiredValidator("PermissionGroupId", null, ValidationAction.ValidateBoth));
            // SourceTableId may only be NotDefined, Person or Job; any other table is refused.
            Add(new EqualsValidator("SourceTableId", ValidationAction.ValidateBoth, EqualValidationOption.IsContainedIn, new object[] { DramevioTableId.NotDefined, DramevioTableId.Person, DramevioTableId.Job }));
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Validates the permission set for source table id and source record id.
        /// </summary>
        /// <param name="item">The IPermissionSet Item to Validate.</param>
        /// <param name="mode">The Mode.</param>
        /// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
        /// <param name="isCommit">if set to <c>true</c> [is commit].</param>
        /// <returns></returns>
        protected override bool ValidateGroup(IPermissionSet item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            bool valid = true;

            // With no source table, SourceRecordId must stay 0; for example table NotDefined with
            // record 12 fails as DefaultValueExpected.
            if (item.SourceTableId == DramevioTableId.NotDefined && item.SourceRecordId != 0)
            {
                AddCustomExceptionMessage("SourceRecordId", ValidationType.DefaultValueExpected);
                valid = false;
            }

            // With a source table, SourceRecordId must be positive; for example table Person with
            // record 0 or -1 fails as InvalidValue.
            if (item.SourceTableId != DramevioTableId.NotDefined && item.SourceRecordId <= 0)
            {
                AddCustomExceptionMessage("SourceRecordId", ValidationType.InvalidValue);
                valid = false;
            }

            // Both checks always run, so one item can collect both messages before the result is
            // returned.
            return valid;
        }

        #endregion
    }
}
