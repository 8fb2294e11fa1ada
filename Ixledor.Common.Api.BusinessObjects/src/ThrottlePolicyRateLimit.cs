/*
 * Groups optional request limits per second, minute, hour, day and week. As a struct it is copied
 * on assignment, so editing a copy leaves the original unchanged.
 */
using Ixledor.Common.Api.Interfaces;

namespace Ixledor.Common.Api.BusinessObjects
{
    public   struct ThrottlePolicyRateLimit : IThrottlePolicyRateLimit
    {
        public long? RequestPerSecond { get; set; }

        public long? RequestPerMinute { get; set; }

        public long? RequestPerHour { get; set; }

        public long? RequestPerDay { get; set; }

        public long? RequestPerWeek { get; set; }
    }
}
