using Microsoft.Surface.Presentation.Controls;
using System.Windows;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorSurfaceListBox : SurfaceListBox
    {
        /// <summary>
        /// Every other item gets a fresh container of this type, matching the check below.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new IxledorSurfaceListBoxItem();
        }

        /// <summary>
        /// Items already of type IxledorSurfaceListBoxItem are used directly; wrapping them again
        /// would nest containers.
        /// </summary>
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is IxledorSurfaceListBoxItem;
        }

    }
}
