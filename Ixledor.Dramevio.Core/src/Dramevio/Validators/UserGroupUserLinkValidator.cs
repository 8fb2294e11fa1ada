/*
 * Validates user group memberships: group and user ids are required on update and delete, and
 * ValidateGroup adds a duplicate check that the manager carries out.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
  public class UserGroupUserLinkValidator : BaseDataValidator<IUserGroupUserLink>
  {
    public UserGroupUserLinkValidator(IUserGroupUserLinkManager manager) : base(manager)
    {
      Add(new RequiredValidator("UserGroupId", "UserGroupId", ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("UserId", "UserId", ValidationAction.Update | ValidationAction.Delete, false, false));
    }

    protected override bool ValidateGroup(IUserGroupUserLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
    {
      var success = true;
      // Manager is cast back to the link manager type so that its IsDuplicate method can be
      // called; the constructor only accepts that type.
      var ugulManager = (IUserGroupUserLinkManager)Manager;
      if (ugulManager.IsDuplicate(item))
      {
        success = false;
        // The duplicate message is attached to UserGroupId, not to UserId.
        AddCustomExceptionMessage("UserGroupId", ValidationType.Duplicate);
      }

      return success;
    }
  }
}
