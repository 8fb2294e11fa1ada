/*
 * Validation rules for a group-user link. On add and modify, RecordGroupId and UserId are each
 * checked with EqualsValidator against the value 0 using EqualValidationOption.Ignore. The manager
 * passed in is the user-link manager, which goes to the base validator.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
    public class RecordGroupUserLinkValidator : BaseDataValidator<IRecordGroupUserLink>
    {
        #region Constructors

        public RecordGroupUserLinkValidator(IRecordGroupUserLinkManager manager)
            : base(manager)
        {
            // Both ids are int properties whose default is 0, and these checks compare against
            // that value instead of using a RequiredValidator as the other link validators do.
            Add(new EqualsValidator("RecordGroupId", null, ValidationAction.Add | ValidationAction.Modify, EqualValidationOption.Ignore, 0, false, false));
            Add(new EqualsValidator("UserId", null, ValidationAction.Add | ValidationAction.Modify, EqualValidationOption.Ignore, 0, false, false));
        }

        #endregion
    }
}
