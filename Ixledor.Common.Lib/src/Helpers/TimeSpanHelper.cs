using System;

namespace Ixledor.Common.Lib.Helpers
{
    /// <summary>
    /// Formats durations and times of day as clock text.
    /// </summary>
    public static class TimeSpanHelper
    {
        /// <summary>
        /// Whole hours, minutes and, when asked for, seconds: 1 day 2 hours 5 minutes gives
        /// "26:05:00"; a time of day gives "HH:mm" as TimeSpan.Parse reads it back. A negative
        /// duration gets a leading minus.
        /// </summary>
        public static string ToString(this TimeSpan timeSpan, bool includeSeconds)
        {
            var sign = timeSpan < TimeSpan.Zero ? "-" : string.Empty;
            var duration = timeSpan.Duration();
            var text = $"{sign}{(int)duration.TotalHours:00}:{duration.Minutes:00}";
            return includeSeconds ? $"{text}:{duration.Seconds:00}" : text;
        }
    }
}
