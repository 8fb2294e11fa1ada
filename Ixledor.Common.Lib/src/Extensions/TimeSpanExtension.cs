using System;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extensions for TimeSpan values.
    /// </summary>
    public static class TimeSpanExtension
    {
        /// <summary>
        /// A readable duration such as "2 days 3 hours 5 minutes"; seconds only when asked for.
        /// </summary>
        public static string ToFriendyString(this TimeSpan target, bool includeSeconds)
        {
            var parts = new List<string>();
            AddPart(parts, target.Days, "day");
            AddPart(parts, target.Hours, "hour");
            AddPart(parts, target.Minutes, "minute");
            if (includeSeconds)
            {
                AddPart(parts, target.Seconds, "second");
            }

            return parts.Count == 0 ? (includeSeconds ? "0 seconds" : "0 minutes") : string.Join(" ", parts);
        }

        private static void AddPart(ICollection<string> parts, int value, string unit)
        {
            if (value != 0)
            {
                parts.Add($"{value} {unit}{(Math.Abs(value) == 1 ? string.Empty : "s")}");
            }
        }
    }
}
