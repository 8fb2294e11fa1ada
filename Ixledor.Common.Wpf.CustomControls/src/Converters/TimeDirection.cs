/*
 * Comparison direction: LessThan is 0, GreaterThan is 1.
 */
namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    public enum TimeDirection
    {
        LessThan = 0,

        GreaterThan = 1,
    }
}
