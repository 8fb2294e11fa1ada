/*
 * StatusBar subclass adding no behavior beyond its own default style key.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorStatusBar : StatusBar
    {
        static IxledorStatusBar()
        {
            // Runs once, before the first IxledorStatusBar is created.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorStatusBar), new FrameworkPropertyMetadata(typeof(IxledorStatusBar)));
        }

        public IxledorStatusBar()
        {
        }
    }
}
