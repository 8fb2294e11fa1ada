/*
 * Interval units numbered implicitly from None at 0; Year is another name for Years, 7.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum IntervalType
  {
    None,
    Seconds,
    Minutes,
    Hours,
    Days,
    Weeks,
    Months,
    Years,
    HoursAndMinutes,
    ShortWeeks,
    ExactTimeStamp,
    TimeAndDate,
    LongWeeks,
    Year = Years
  }
}
