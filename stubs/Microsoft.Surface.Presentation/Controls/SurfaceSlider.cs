// Stand-in for the Microsoft Surface SDK's SurfaceSlider (the SDK is not served): a slider, the plain WPF Slider it wraps.
using System.Windows.Controls;

namespace Microsoft.Surface.Presentation.Controls
{
    public class SurfaceSlider : Slider
    {
    }
}
