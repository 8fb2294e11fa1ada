/*
 * Modes for turning a date range into text; RelativeDate is 0, the default.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum DateRangeToStringConverterMode
  {
    RelativeDate,
    Duration,
    Elapsed
  }
}
