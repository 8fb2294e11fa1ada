using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    public delegate FrameworkElement GetAdornerDelegate(ListBoxItem listBoxItem, object data);

    public delegate bool CanDragItemDelegate(ListBoxItem listBoxItem);

    /// <summary>
    /// Immediate is 0, the default when unset.
    /// </summary>
    public enum ListDragMode
    {
        Immediate,
        WhenDropped,
        // Reorders live while the item is dragged, as Immediate does.
        WhenDropping = Immediate
    }
}
