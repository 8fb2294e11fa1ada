/*
 * Slider subclass adding no behavior beyond its own default style key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorSlider : Slider
    {
        static IxledorSlider()
        {
            // Makes WPF look up a theme style keyed by IxledorSlider, not Slider.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorSlider), new FrameworkPropertyMetadata(typeof(IxledorSlider)));
        }

        public IxledorSlider()
        {
        }
    }
}
