// Stand-in for the Microsoft Surface SDK's SurfaceListBoxItem (the SDK is not served): a list box item, the plain WPF ListBoxItem it wraps.
using System.Windows.Controls;

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceListBoxItem : ListBoxItem
    {
    }
}
