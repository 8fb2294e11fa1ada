/*
 * Groups three dashboard values for one statistic: its average, maximum and minimum.
 */
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BaseDashboardStatistic : IBaseDashboardStatistic
    {
        public IBaseDashboard Average { get; set; }

        public IBaseDashboard Maximum { get; set; }

        public IBaseDashboard Minimum { get; set; }
    }
}
