/*
 * Task log states with explicit values; Started, 0, is the default.
 */
namespace Ixledor.Common.Lib.Enums.Task
{
  public enum TaskLogStatus
  {
    Started = 0,
    Succeeded = 1,
    Failed = 2
  }
}
