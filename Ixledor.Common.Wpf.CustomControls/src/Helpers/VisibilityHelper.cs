using System;
using System.Windows;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class VisibilityHelper
    {
        /// <summary>
        /// Converts the Boolean to Visibility (with Collapsed Condition)
        /// </summary>
        /// <param name="isVisible">Given Visibile Boolean Value</param>
        /// <returns>Corresponding Visibility Value</returns>
        public static Visibility ToCollapsedVisibility(this Boolean isVisible)
        {
            // Collapsed removes the element from layout, so its neighbours move into the space.
            return !isVisible ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Converts the Boolean to Visibility (with Hidden Condition)
        /// </summary>
        /// <param name="isVisible">Given Visibile Boolean Value</param>
        /// <returns>Corresponding Visibility Value</returns>
        public static Visibility ToHiddenVisibility(Boolean isVisible)
        {
            // Hidden keeps the element's layout space while not drawing it.
            return !isVisible ? Visibility.Hidden : Visibility.Visible;
        }
    }
}
