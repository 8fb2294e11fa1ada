/*
 * User selection kind with one member, Assignee, at 0.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum SearchUserSelectType
  {
    Assignee
  }
}
