/*
 * A UserControl exposing a background brush and an icon size as dependency properties, for its
 * markup to consume. BackgroundBrush defaults to a solid AzureBlue brush and IconSize to Size16Px.
 * Writes through either wrapper use SetCurrentValue, and each changed callback routes the new
 * value back through its wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ixledor.Common.Wpf.CustomControls.Enums;
using Ixledor.Common.Wpf.Resources.ResourceKeys;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
    public partial class TrueVisualControl : UserControl
    {

        /// <summary>
        /// The AzureBlue brush is built once in the metadata and shared by every instance that
        /// keeps the default.
        /// </summary>
        public static readonly DependencyProperty BackgroundBrushProperty = 
            DependencyProperty.Register("BackgroundBrush", typeof(Brush), typeof(TrueVisualControl), new FrameworkPropertyMetadata(new SolidColorBrush(IxledorColours.AzureBlue)
                , OnBackgroundBrushChanged));

        public static readonly DependencyProperty IconSizeProperty = DependencyProperty.Register(
            "IconSize", typeof (IxledorIconSize), typeof (TrueVisualControl), new FrameworkPropertyMetadata(IxledorIconSize.Size16Px, OnIconSizeChanged));

        public TrueVisualControl()
        {
            InitializeComponent();
        }

        public Brush BackgroundBrush
        {
            get { return (Brush) GetValue(BackgroundBrushProperty); }
            // SetCurrentValue updates the effective value while leaving any existing binding on
            // the property in place.
            set { SetCurrentValue(BackgroundBrushProperty, value); }
        }

        public IxledorIconSize IconSize
        {
            get { return (IxledorIconSize) GetValue(IconSizeProperty); }
            set { SetCurrentValue(IconSizeProperty, value); }
        }

        private static void OnBackgroundBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as TrueVisualControl;
            // Writes the incoming value back through the wrapper, which repeats SetCurrentValue
            // with that same value.
            control.BackgroundBrush = (Brush) e.NewValue;
        }

        private static void OnIconSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as TrueVisualControl;
            // Same write-back pattern as the brush callback, applied to the icon size.
            control.IconSize = (IxledorIconSize) e.NewValue;
        }
    }
}
