namespace Ixledor.Common.Wpf.Charts.BusinessObjects
{
    /// <summary>
    /// One value of a series and the label of its column.
    /// </summary>
    public class ChartItemData
    {
        public double Value { get; set; }

        public string Label { get; set; }
    }
}
