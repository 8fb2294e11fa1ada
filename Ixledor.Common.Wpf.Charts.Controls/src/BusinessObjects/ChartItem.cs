using System.Collections.Generic;

namespace Ixledor.Common.Wpf.Charts.BusinessObjects
{
    /// <summary>
    /// One series of a chart: its colour (0xRRGGBB) and its values in column order.
    /// </summary>
    public class ChartItem
    {
        public int Colour { get; set; }

        public List<ChartItemData> Values { get; } = new List<ChartItemData>();
    }
}
