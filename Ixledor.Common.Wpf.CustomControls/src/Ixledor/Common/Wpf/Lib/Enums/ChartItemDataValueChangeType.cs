/*
 * All is 3, which equals Label | Colour (1 | 2), so compare these values by equality.
 */
namespace Ixledor.Common.Wpf.Lib.Enums
{
    public enum ChartItemDataValueChangeType
    {
        Value = 0,
        Label = 1,
        Colour = 2,
        All = 3
    }
}
