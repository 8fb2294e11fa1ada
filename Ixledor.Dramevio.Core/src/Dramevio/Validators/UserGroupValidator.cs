/*
 * Validates user groups: the name must be 1 to 200 characters, the record type must not be None,
 * the description may be up to 1000 and the reference up to 200 characters, and ValidateGroup
 * checks uniqueness across the manager's items.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System.Linq;

namespace Ixledor.Dramevio.Validators
{
  public class UserGroupValidator : BaseDataValidator<IUserGroup>
  {
    public UserGroupValidator(IUserGroupManager manager) : base(manager)
    {
      Add(new StringLengthValidator("Name", null, ValidationAction.Update | ValidationAction.Delete, 1, 200, false));
      Add(new EqualsValidator("RecordType", null, ValidationAction.Update | ValidationAction.Delete, EqualValidationOption.NotEqual, UserGroupRecordType.None, false, false));
      Add(new StringLengthValidator("Description", null, ValidationAction.Update | ValidationAction.Delete, 0, 1000, false));
      Add(new StringLengthValidator("Reference", null, ValidationAction.Update | ValidationAction.Delete, 0, 200, false));
    }

    protected override bool ValidateGroup(IUserGroup item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
    {
      // A group fails only when another group with a different Id shares both its RecordType and
      // its Name; the string comparison is case-sensitive, so Sales and sales count as distinct.
      // On failure, false is returned without adding a message.
      return Manager.Items.All(group => group.Id == item.Id || (group.RecordType != item.RecordType || group.Name != item.Name));
    }
  }
}
