/*
 * Separator subclass adding no behavior beyond its own default style key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorSeparator : Separator
    {
        static IxledorSeparator()
        {
            // Without this, WPF would keep applying the base Separator's theme style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorSeparator), new FrameworkPropertyMetadata(typeof(IxledorSeparator)));
        }

        public IxledorSeparator()
        {
        }
    }
}
