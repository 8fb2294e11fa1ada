using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorScrollViewer : ScrollViewer
    {
        /// <summary>
        /// The horizontal offset as a settable (and so animatable) property: setting it scrolls
        /// there.
        /// </summary>
        public static readonly DependencyProperty CurrentHorizontalScrollOffsetProperty = DependencyProperty.Register(
            "CurrentHorizontalScrollOffset", typeof(double), typeof(IxledorScrollViewer),
            new FrameworkPropertyMetadata(0.0, (d, e) => ((IxledorScrollViewer) d).ScrollToHorizontalOffset((double) e.NewValue)));

        public double CurrentHorizontalScrollOffset
        {
            get { return (double) GetValue(CurrentHorizontalScrollOffsetProperty); }
            set { SetValue(CurrentHorizontalScrollOffsetProperty, value); }
        }
    }
}
