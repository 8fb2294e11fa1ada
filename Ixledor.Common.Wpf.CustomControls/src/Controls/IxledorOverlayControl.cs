using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Hosts one element, such as a browser. ZoomFactor (1.0 is 100%) is inherited by everything
    /// below the element it is set on.
    /// </summary>
    public class IxledorOverlayControl : Decorator
    {
        public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.RegisterAttached(
            "ZoomFactor", typeof(double), typeof(IxledorOverlayControl),
            new FrameworkPropertyMetadata(1.0, FrameworkPropertyMetadataOptions.Inherits));

        public static double GetZoomFactor(DependencyObject element) => (double) element.GetValue(ZoomFactorProperty);

        public static void SetZoomFactor(DependencyObject element, double value) => element.SetValue(ZoomFactorProperty, value);

        public double ZoomFactor
        {
            get { return GetZoomFactor(this); }
            set { SetZoomFactor(this, value); }
        }
    }
}
