using System.Windows;
using System.Windows.Controls;
using Ixledor.Common.Wpf.CustomControls.Enums;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorImage : Image
    {
        /// <summary>
        /// A size other than Undefined sets the image's width and height to its pixels.
        /// </summary>
        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
            "IconSize", typeof(IxledorIconSize), typeof(IxledorImage),
            new FrameworkPropertyMetadata(IxledorIconSize.Undefined, OnIconSizeChanged));

        public IxledorIconSize IconSize
        {
            get { return (IxledorIconSize) GetValue(IconSizeProperty); }
            set { SetValue(IconSizeProperty, value); }
        }

        private static void OnIconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = (IxledorImage) d;
            var size = (IxledorIconSize) e.NewValue == IxledorIconSize.Undefined ? double.NaN : (int) e.NewValue;

            image.Width = size;
            image.Height = size;
        }
    }
}
