/*
 * Subclasses SurfaceListBoxItem without adding any members or behaviour.
 */
using Microsoft.Surface.Presentation.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
  public class IxledorSurfaceListBoxItem : SurfaceListBoxItem
  {
  }
}
