/*
 * A UserControl exposing a background brush and an icon size as dependency properties, for its
 * markup to consume. BackgroundBrush defaults to a solid AluminiumGrey brush and IconSize to
 * Size16Px. Both wrappers write with SetCurrentValue, and each change callback passes the new
 * value back through the matching wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ixledor.Common.Wpf.CustomControls.Enums;
using Ixledor.Common.Wpf.Resources.ResourceKeys;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public partial class FalseVisualControl : UserControl
    {

        /// <summary>
        /// The default brush is created once in the metadata, so every instance that does not set
        /// its own brush shares that same brush object.
        /// </summary>
        public static readonly DependencyProperty BackgroundBrushProperty = 
            DependencyProperty.Register("BackgroundBrush", typeof(Brush), typeof(FalseVisualControl), new FrameworkPropertyMetadata(new SolidColorBrush(IxledorColours.AluminiumGrey), OnBackgroundBrushChanged));

        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
            "IconSize", typeof (IxledorIconSize), typeof (FalseVisualControl), new FrameworkPropertyMetadata(IxledorIconSize.Size16Px, OnIconSizeChanged));

        public FalseVisualControl()
        {
            InitializeComponent();
        }


        public Brush BackgroundBrush
        {
            get { return (Brush) GetValue(BackgroundBrushProperty); }
            // SetCurrentValue changes the effective value without replacing a binding or other
            // local source already set on the property.
            set { SetCurrentValue(BackgroundBrushProperty, value); }
        }

        public IxledorIconSize IconSize
        {
            get { return (IxledorIconSize) GetValue(IconSizeProperty); }
            set { SetCurrentValue(IconSizeProperty, value); }
        }

        private static void OnBackgroundBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as FalseVisualControl;
            // Writes the new value back through the wrapper, which calls SetCurrentValue with that
            // same value.
            control.BackgroundBrush = (Brush)e.NewValue;
        }

        private static void OnIconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as FalseVisualControl;
            // Same write-back pattern as the brush callback, applied to the icon size.
            control.IconSize = (IxledorIconSize) e.NewValue;
        }

    }
}
