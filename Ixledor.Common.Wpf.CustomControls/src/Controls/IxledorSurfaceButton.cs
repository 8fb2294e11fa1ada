/*
 * Sets a SurfaceButton's default margin to zero and padding to 4, and centres its content both
 * ways.
 */
using System.Windows;
using Microsoft.Surface.Presentation.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
  public class IxledorSurfaceButton : SurfaceButton
  {
    public IxledorSurfaceButton()
    {
      Margin = new Thickness(0);
      Padding = new Thickness(4);
      HorizontalContentAlignment = HorizontalAlignment.Center;
      VerticalContentAlignment = VerticalAlignment.Center;
    }
  }
}
