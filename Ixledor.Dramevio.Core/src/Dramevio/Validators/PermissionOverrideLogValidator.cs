using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.PermissionOverrideLog"/>.
    /// </summary>
    public class PermissionOverrideLogValidator : BaseDataValidator<IPermissionOverrideLog>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionOverrideLogValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public PermissionOverrideLogValidator(IBaseBusinessObjectManager<IPermissionOverrideLog> manager)
            : base(manager)
        {
            // OverrideArea and TableId are both checked against their NotDefined values with the
            // AreEquals option.
            this.Add(new EqualsValidator("OverrideArea", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, PermissionOverrideArea.NotDefined));
            this.Add(new EqualsValidator("TableId", null, ValidationAction.ValidateBoth, EqualValidationOption.AreEquals, DramevioTableId.NotDefined));
            // RecordId and OverrideUserId are required, so every override entry names a record and
            // a user.
            this.Add(new RequiredValidator("RecordId", null, ValidationAction.ValidateBoth));
            this.Add(new RequiredValidator("OverrideUserId", null, ValidationAction.ValidateBoth));
        }

        #endregion
    }
}
