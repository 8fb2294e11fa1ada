/*
 * Returns the same IntervalType it is given, for the eight members listed in the switch; any other
 * value is rejected.
 */
using System;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Lib.Extensions
{
    public static class IntervalTypeExtension
    {
        public static IntervalType ToIxledorInterval(this IntervalType target)
        {
            switch (target)
            {
                case IntervalType.Years:
                    return IntervalType.Years;
                case IntervalType.Months:
                    return IntervalType.Months;
                case IntervalType.Days:
                    return IntervalType.Days;
                case IntervalType.HoursAndMinutes:
                    return IntervalType.HoursAndMinutes;
                case IntervalType.ShortWeeks:
                    return IntervalType.ShortWeeks;
                case IntervalType.ExactTimeStamp:
                    return IntervalType.ExactTimeStamp;
                case IntervalType.TimeAndDate:
                    return IntervalType.TimeAndDate;
                case IntervalType.LongWeeks:
                    return IntervalType.LongWeeks;

                // Any value not listed, such as an integer cast to IntervalType with no named
                // member, ends here and raises an ArgumentException with no message or parameter
                // name.
                default:
                    throw new ArgumentException();
            }
        }
    }
}
