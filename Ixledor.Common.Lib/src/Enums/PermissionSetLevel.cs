/*
 * Permission levels 0 to 4 in declared order; FullAccess equals RemoveOrDelete and NoAccess equals
 * None.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum PermissionSetLevel
  {
    None = 0,
    View,
    CreateOrAssign,
    Modify,
    RemoveOrDelete,
    FullAccess = RemoveOrDelete,
    NoAccess = None,
    ViewOnly = View,
    List = View,
    CreateAndAssign = CreateOrAssign,
    RemoveAndDelete = RemoveOrDelete
  }
}
