/*
 * Object edit states; the later names alias earlier ones, so None, Unchanged and Untouched all
 * equal Normal, 0.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum CommonObjectState
  {
    Normal,
    New,
    Updating,
    Dirty,
    Deleting,
    NotValidated,
    Committed,
    None = Normal,
    Unchanged = Normal,
    Untouched = Normal,
    Modified = Dirty,
    Deleted = Deleting
  }
}
