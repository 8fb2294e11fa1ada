/*
 * Bulk keyword actions, numbered implicitly from None at 0 to RemoveAll at 4.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum KeywordBulkAssignmentOption
  {
    None,
    AssignMissing,
    AssignAndUpdate,
    RemoveValue,
    RemoveAll
  }
}
