// Stand-in for the Microsoft Surface SDK's SurfaceScrollViewer (the SDK is not served): a scroll viewer, the plain WPF ScrollViewer it wraps.
using System.Windows.Controls;

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceScrollViewer : ScrollViewer
    {
    }
}
