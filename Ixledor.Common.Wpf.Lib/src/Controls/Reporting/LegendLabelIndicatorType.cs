namespace Ixledor.Common.Wpf.Lib.Controls.Reporting
{
    /// <summary>
    /// The shape and size of the marker in front of a legend label; None draws no marker.
    /// </summary>
    public enum LegendLabelIndicatorType
    {
        SmallCircle,
        LargeCircle,
        SmallSquare,
        LargeSquare,
        SmallTriangle,
        LargeTriangle,
        None
    }
}
