/*
 * Bulk custom-field actions, numbered implicitly from None at 0 to RemoveAll at 4.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum CustomFieldBulkAssignmentOption
  {
    None,
    AssignMissing,
    AssignAndUpdate,
    RemoveValue,
    RemoveAll
  }
}
