/*
 * Bulk access-group assignment choice; None is 0 and so the default.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum AccessGroupBulkAssignmentOption
  {
    None,
    AssignMissing,
    AssignAndUpdate
  }
}
