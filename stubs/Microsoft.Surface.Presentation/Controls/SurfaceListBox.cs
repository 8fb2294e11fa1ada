// Stand-in for the Microsoft Surface SDK's SurfaceListBox (the SDK is not served): a list box, the plain WPF ListBox it wraps.
using System.Windows.Controls;

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceListBox : ListBox
    {
    }
}
