/*
 * Custom-field permissions, numbered implicitly from None at 0 through CanModifyAttachment at 6.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum CustomFieldPermissionLevel
  {
    None,
    View,
    Assign,
    Modify,
    Remove,
    CanViewAttachment,
    CanModifyAttachment
  }
}
