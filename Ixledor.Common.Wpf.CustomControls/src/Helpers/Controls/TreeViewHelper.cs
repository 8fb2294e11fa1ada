namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Provides helper methods for the tree view control
    /// </summary>
    public static class TreeViewHelper
    {
        /// <summary>
        /// Gets the nearest container.
        /// </summary>
        /// <param name="element">The element.</param>
        public static TreeViewItem GetNearestContainer(UIElement element)
        {
            // Returns the element itself when it is a TreeViewItem. Otherwise it walks up until it
            // finds one, and stops with null at a non-UIElement parent.
            var container = element as TreeViewItem;
            while (container == null && element != null)
            {
                element = VisualTreeHelper.GetParent(element) as UIElement;
                container = element as TreeViewItem;
            }

#pragma warning disable 472
            return container ?? null;
#pragma warning restore 472
        }


        /// <summary>
        /// Finds the visual parent.
        /// </summary>
        /// <typeparam name="TObject">The type of the object.</typeparam>
        /// <param name="child">The child.</param>
        public static TObject FindVisualParent<TObject>(UIElement? child) where TObject : UIElement
        {
            if (child ==null) return default(TObject);



            // The search starts at the parent, so the child itself is never returned even when it
            // matches the type.
            var current = VisualTreeHelper.GetParent(child) as UIElement;
            while (current != null)
            {
                if (current is TObject match)
                {
                    return match;
                }

                current = VisualTreeHelper.GetParent(current) as UIElement;
            }
            return null;
        }

        /// <summary>
        /// Gets the item under the mouse.
        /// </summary>
        /// <param name="treeView">The tree view.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs" /> instance containing the event data.</param>
        public static TreeViewItem GetItemUnderMouse(TreeView treeView, MouseButtonEventArgs e)
        {
            var point = e.GetPosition(treeView);

            var hitTestResult = VisualTreeHelper.HitTest(treeView, point);

            // Assumes the hit test found something; a point outside every visual would throw here.
            if (hitTestResult!.VisualHit is not FrameworkElement htrElement) return null;

            return FindParent<TreeViewItem>(htrElement);

        }

        /// <summary>
        /// Recursive search up the visual tree that excludes the starting element. It returns null
        /// at the root.
        /// </summary>
        private static T FindParent<T>(DependencyObject child)where T : DependencyObject
        {
            var parentObject = VisualTreeHelper.GetParent(child);

            // we've reached the end of the tree
            if (parentObject == null) return null;

            // check if the parent matches the type we're looking for
            var parent = parentObject as T;
            return parent ?? FindParent<T>(parentObject);
        }
    }
}
