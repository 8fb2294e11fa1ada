/*
 * Permission levels from None at 0 to Delete at 6, plus NotSet at -1; FullAccess equals Delete.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum UserPermissionLevel
  {
    None,
    View,
    Edit,
    Add,
    Archive,
    MarkForDelete,
    Delete,
    NotSet = -1,
    MustModify = Edit,
    FullAccess = Delete
  }
}
