using System;

namespace Ixledor.Common.Lib.Helpers
{
    public static class TimeSpanHelper
    {
        /// <summary>
        /// The time of day as "HH:mm", or "HH:mm:ss" with seconds, in a form TimeSpan.Parse reads
        /// back.
        /// </summary>
        public static string ToString(this TimeSpan time, bool includeSeconds)
        {
            return time.ToString(includeSeconds ? @"hh\:mm\:ss" : @"hh\:mm");
        }
    }
}
