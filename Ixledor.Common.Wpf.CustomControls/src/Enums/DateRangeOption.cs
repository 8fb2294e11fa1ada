/*
 * Ten date ranges numbered 0 to 9, each current period followed by the one before it; Today is the
 * default.
 */
namespace Ixledor.Common.Wpf.CustomControls.Enums
{
    public enum DateRangeOption
    {
        Today = 0,
        Yesterday = 1,
        ThisWeek = 2,
        LastWeek = 3,
        ThisMonth = 4,
        LastMonth = 5,
        ThisQuarter = 6,
        LastQuarter = 7,
        ThisYear = 8,
        LastYear = 9
    }
}
