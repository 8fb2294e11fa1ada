namespace Ixledor.Common.Wpf.CustomControls.Extensions
{
    public static class PointExtension
    {
        /// <summary>
        /// The point in whole pixels, as Windows Forms and System.Drawing take it; fractions are
        /// cut off.
        /// </summary>
        public static System.Drawing.Point ToDrawingPoint(this System.Windows.Point point)
        {
            return new System.Drawing.Point((int) point.X, (int) point.Y);
        }
    }
}
