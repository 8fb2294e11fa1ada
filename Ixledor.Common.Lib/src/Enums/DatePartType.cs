/*
 * Date units numbered implicitly from Second at 0 to Year at 6.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum DatePartType
  {
    Second,
    Minute,
    Hour,
    Day,
    Week,
    Month,
    Year
  }
}
