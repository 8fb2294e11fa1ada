/*
 * Grid splitter that looks up its default style under its own type key rather than GridSplitter's,
 * so a theme style for this class applies.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorGridSplitter : GridSplitter
    {
        static IxledorGridSplitter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorGridSplitter), new FrameworkPropertyMetadata(typeof(IxledorGridSplitter)));
        }
    }
}
