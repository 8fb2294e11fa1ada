/*
 * Static helpers that reach into a ListBox's visual tree. Scrolling and scroll-position checks
 * find the ScrollViewer either as the direct child of the first visual child (a Decorator) or
 * inside a Grid held by it; they need the template applied. Mouse helpers hit-test at the pointer
 * and walk up the visual tree to the enclosing ListBoxItem, returning the container or its data.
 */
using System;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;


    public static class ListBoxHelper
    {
        /// <summary>
        /// Removes a list box border 
        /// </summary>
        /// <param name="listBox">The list box.</param>
        public static void RemoveBorder(ListBox listBox)
        {
            // Remove border
            var border = VisualTreeHelper.GetChild(listBox, 0) as Border;

            // Only applies when the first visual child is a Border.
            if (border != null) border.BorderThickness = new Thickness(0);

        }

        /// <summary>
        /// Scrolls to the top
        /// </summary>
        /// <param name="listBox">The list box.</param>
        public static void ScrollToTop(ListBox listBox)
        {
             // Only handles the case where the Decorator's child is the ScrollViewer itself, not
             // the Grid case that GetScrollViewer also accepts.
             if (VisualTreeHelper.GetChild(listBox, 0) is Decorator border && border.Child is ScrollViewer scrollViewer)
            {
                scrollViewer.ScrollToTop();
            }
        }


        /// <summary>
        /// Scrolls up by the given units.
        /// </summary>
        /// <param name="listBox">The list box.</param>
        /// <param name="units">The units.</param>
        public static bool ScrollUp(ListBox listBox, double units)
        {
            var scrollViewer = GetScrollViewer(listBox);
            
            // Returns false with no ScrollViewer or with the offset already at 0.
            if ((scrollViewer?.VerticalOffset??0) <= 0) return false;

            scrollViewer?.ScrollToVerticalOffset(scrollViewer.VerticalOffset - units);
            return true;
        }


   
        public static bool ScrollDown(ListBox listBox, double units)
        {
            var scrollViewer = GetScrollViewer(listBox);
            if (scrollViewer == null) return false;


            // Largest offset: extent 500 and viewport 200 give 300.
            var height = scrollViewer.ExtentHeight - scrollViewer.ViewportHeight;


            if (scrollViewer.VerticalOffset >= height)
            {
                return false;
            }

            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + units);
            return true;
        }

        public static bool IsScrollAtTop(ListBox listBox)
        {
            var scrollViewer = GetScrollViewer(listBox);
            // A missing ScrollViewer counts as being at the top, and likewise at the bottom below,
            // so callers treat the list as unable to scroll.
            return scrollViewer == null || scrollViewer.VerticalOffset == 0;
        }

        public static bool IsScrollAtBottom(ListBox listBox)
        {
            var scrollViewer = GetScrollViewer(listBox);
            return scrollViewer == null || scrollViewer.VerticalOffset >= scrollViewer.ExtentHeight - scrollViewer.ViewportHeight;
        }

        public static double CurrentVerticalScrollWidth(ListBox listBox)
        {
            var scrollViewer = GetScrollViewer(listBox);
            if (scrollViewer == null) return 0;

            // Vertical scrollbar width when the bar is visible, else 0.
            return scrollViewer.ComputedVerticalScrollBarVisibility != Visibility.Visible ? 0 : SystemParameters.VerticalScrollBarWidth;
        }

        /// <summary>
        /// Handles two template shapes: the ScrollViewer directly under the decorator, or the first
        /// ScrollViewer among the children of a Grid.
        /// </summary>
        public static ScrollViewer GetScrollViewer(ListBox listBox)
        {
            var listBoxDecorator = 
                VisualTreeHelper.GetChild(listBox, 0) as Decorator;

            if (listBoxDecorator?.Child is ScrollViewer typicalScrollViewer)
                return typicalScrollViewer;

            if (!(listBoxDecorator?.Child is Grid grid)) return null;
            foreach (var child in grid.Children)
            {
                if (child is ScrollViewer scrollViewer)
                    return scrollViewer;
            }

            return null;
        }


        public static int[] GetLowerAndUpperVisibleIndexes(ListBox listBox)
        {
            // An empty list gives -1 for both.
            if (listBox.Items.Count == 0) return new []{-1 , -1};

            var firstIndex = -1;
            var secondIndex = -1;

            // Probes at x 1, 3 pixels below the top and 6 above the bottom. A probe that hits
            // nothing gives 0 or the last index; a hit element whose DataContext is not an item
            // gives -1.
            var pointTop = new Point(1, 3);
            var pointBottom = new Point(1, listBox.ActualHeight - 6);

            var hitTestResultTop    = VisualTreeHelper.HitTest(listBox, pointTop);
            var hitTestResultBottom = VisualTreeHelper.HitTest(listBox, pointBottom);

            var topItem    = ((FrameworkElement)hitTestResultTop?.VisualHit)?.DataContext;
            var bottomItem = ((FrameworkElement)hitTestResultBottom?.VisualHit)?.DataContext;

            firstIndex = topItem != null ? listBox.Items.IndexOf(topItem) : 0;
            secondIndex = bottomItem != null ? listBox.Items.IndexOf(bottomItem) : listBox.Items.Count - 1;

            return new[]{firstIndex, secondIndex};
        }

        /// <summary>
        /// Gets the item which the mouse click is currently over.
        /// </summary>
        /// <typeparam name="TObjectType"></typeparam>
        /// <param name="listBox">The list box.</param>
        public static TObjectType GetItemAtMousePoint<TObjectType>(ListBox listBox) where TObjectType : class
        {
            // Returns the item only when it is in Items and is a TObjectType; otherwise null.
            var point = Mouse.GetPosition(listBox);
            var lookUp = VisualTreeHelper.HitTest(listBox, point)?.VisualHit;

            while (lookUp != null && !(lookUp is ListBoxItem)) lookUp = VisualTreeHelper.GetParent(lookUp);

            if (lookUp != null)
            {
                var itemIndex = listBox.Items.IndexOf(((ListBoxItem)lookUp).DataContext);
                if (itemIndex < 0) return null;

                if (listBox.Items[itemIndex] is TObjectType lbItem) return lbItem;
            }

            return null;
        }

        /// <summary>
        /// Gets the position over list box item.
        /// </summary>
        /// <param name="listBox">The list box.</param>
        public static Point GetPositionOverListBoxItem(ListBox listBox)
        {
            // Containers not generated, such as virtualized ones, come back null and are skipped;
            // the origin is returned when no container has the mouse over it.
            foreach (var lbItem in listBox.Items)
            {
                var x = listBox.ItemContainerGenerator.ContainerFromItem(lbItem) as ListBoxItem;
                if (x?.IsMouseOver == true) return Mouse.GetPosition(x);
            }
            return new Point();
        }

        /// <summary>
        /// Null when no ListBoxItem encloses the hit element.
        /// </summary>
        public static object GetDataContextOfItemAtMousePoint(ListBox listBox)
        {
            var point = Mouse.GetPosition(listBox);
            var lookUp = VisualTreeHelper.HitTest(listBox, point)?.VisualHit;

            while (lookUp != null && !(lookUp is ListBoxItem)) lookUp = VisualTreeHelper.GetParent(lookUp);
            return ((ListBoxItem)lookUp)?.DataContext;

        }

        public static ListBoxItem GetListBoxItemUnderMouse(ListBox listBox)
        {
            var point = Mouse.GetPosition(listBox);
            var lookUp = VisualTreeHelper.HitTest(listBox, point)?.VisualHit;

            while (lookUp != null && !(lookUp is ListBoxItem)) lookUp = VisualTreeHelper.GetParent(lookUp);
            return lookUp as ListBoxItem;
        }
    }
}
