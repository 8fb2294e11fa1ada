/*
 * Relative date ranges with implicit values, from Today (0) up to LastYear (9).
 */
namespace Ixledor.Dramevio.Lib.Common
{
    public enum CommonTimeRange
    {
        Today = 0,
        Yesterday,
        ThisWeek,
        LastWeek,
        ThisMonth,
        LastMonth,
        ThisQuarter,
        LastQuarter,
        ThisYear,
        LastYear
    }
}
