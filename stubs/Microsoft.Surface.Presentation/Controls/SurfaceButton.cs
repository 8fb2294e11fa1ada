// Stand-in for the Microsoft Surface SDK's SurfaceButton (the SDK is not served): a button, the plain WPF Button it wraps.
using System.Windows.Controls;

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceButton : Button
    {
    }
}
