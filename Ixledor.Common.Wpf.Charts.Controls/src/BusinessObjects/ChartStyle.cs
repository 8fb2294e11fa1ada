namespace Ixledor.Common.Wpf.Charts.BusinessObjects
{
    /// <summary>
    /// How the chart control draws its data.
    /// </summary>
    public enum ChartStyle
    {
        Line,
        Bar
    }
}
