/*
 * Which parts a duration text shows, implicitly numbered 0 to 2.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum DurationToStringConverterParts
  {
    YearMonthDay,
    HourMinute,
    YearMonthDayHourMinute
  }
}
