using System;
using System.Data.SqlTypes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extensions for DateTime values.
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// The earliest value an SQL Server datetime holds: 1753-01-01.
        /// </summary>
        public static readonly DateTime SqlMinValue = SqlDateTime.MinValue.Value;

        /// <summary>
        /// Compared with SystemTime.Now, the clock the library reads.
        /// </summary>
        public static bool IsInThePast(this DateTime target)
        {
            return target < SystemTime.Now();
        }

        /// <summary>
        /// True when the date's weekday is one of the flagged days.
        /// </summary>
        public static bool IsDaysOfWeek(this DateTime target, DaysOfWeek days)
        {
            // DaysOfWeek counts from Monday (1) to Sunday (64); DayOfWeek counts from Sunday (0).
            var day = (DaysOfWeek)(1 << (((int)target.DayOfWeek + 6) % 7));
            return (days & day) == day;
        }

        /// <summary>
        /// The time of day, or null for no date.
        /// </summary>
        public static TimeSpan? ToTimeSpan(this DateTime? target)
        {
            return target?.TimeOfDay;
        }

        /// <summary>
        /// The date in the given format, or null for no date.
        /// </summary>
        public static string ToString(this DateTime? target, string format)
        {
            return target?.ToString(format);
        }

        /// <summary>
        /// The age in whole years of someone born on the date, as DateTimeHelper.Age counts it.
        /// </summary>
        public static int CalculateAge(this DateTime target)
        {
            return DateTimeHelper.Age(target);
        }
    }
}
