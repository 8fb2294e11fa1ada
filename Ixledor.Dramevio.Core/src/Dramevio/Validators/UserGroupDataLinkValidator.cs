/*
 * Validates links between a user group and a record: for update and delete it requires
 * UserGroupId, TableId and RecordId, passing each property name as the second argument.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
  public class UserGroupDataLinkValidator : BaseDataValidator<IUserGroupDataLink>
  {
    public UserGroupDataLinkValidator(IUserGroupDataLinkManager manager): base(manager)
    {
      Add(new RequiredValidator("UserGroupId", "UserGroupId", ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("TableId", "TableId", ValidationAction.Update | ValidationAction.Delete, false, false));
      Add(new RequiredValidator("RecordId", "RecordId", ValidationAction.Update | ValidationAction.Delete, false, false));
    }
  }
}
