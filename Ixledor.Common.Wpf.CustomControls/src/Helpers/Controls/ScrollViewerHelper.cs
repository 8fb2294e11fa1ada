namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Provides helper methods for helping a ScrollViewer deal with horizontal scrolling.
    /// </summary>
    public static class ScrollViewerHelper
    {


        /// <summary>
        /// Scrolls to the vertical centre.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        public static void ScrollToVerticalCentre(ScrollViewer scrollViewer)
        {
            // Centring is the midpoint of the scrollable range. For example, a ScrollableHeight of
            // 400 gives offset 200.
            if (scrollViewer.ScrollableHeight > 0)
            {
                scrollViewer.ScrollToVerticalOffset(scrollViewer.ScrollableHeight / 2);
            }
            
        }


        /// <summary>
        /// Determines whether this control can scroll right.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can scroll right; otherwise, <c>false</c>.
        /// </returns>
        public static bool CanScrollRight(ScrollViewer scrollViewer)
        {
            return scrollViewer.ScrollableWidth > 0 && scrollViewer.ScrollableWidth > scrollViewer.HorizontalOffset;
        }

        /// <summary>
        /// Determines whether this control can scroll left.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can scroll left; otherwise, <c>false</c>.
        /// </returns>
        public static bool CanScrollLeft(ScrollViewer scrollViewer)
        {
            return scrollViewer.HorizontalOffset > 0;
        }

        /// <summary>
        /// Gets the content size.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <returns></returns>
        public static Size GetContentSize(ScrollViewer scrollViewer)
        {
            // This is the viewer's rendered size, not the extent of its content.
            return new Size(scrollViewer.ActualWidth, scrollViewer.ActualHeight);
        }


        /// <summary>
        /// Gets the size of the view port.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <returns></returns>
        public static Size GetViewPortSize(ScrollViewer scrollViewer)
        {
            return new Size(scrollViewer.ViewportWidth, scrollViewer.ViewportHeight);
        }

        /// <summary>
        /// Scrolls the specified content left.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <param name="offset">The offset.</param>
        public static void ScrollLeft(ScrollViewer scrollViewer, double offset)
        {
            if (scrollViewer.HorizontalOffset == 0) return;

            // Clamps at 0 so a step larger than the remaining offset stops at the left edge.
            if (scrollViewer.HorizontalOffset > offset)
            {
                scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset - offset);               
            }
            else
            {
                 scrollViewer.ScrollToHorizontalOffset(0);                
            }
            
        }

        /// <summary>
        /// Scrolls right.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <param name="offset">The offset.</param>
        public static void ScrollRight(ScrollViewer scrollViewer, double offset)
        {
            if (scrollViewer.HorizontalOffset >= scrollViewer.ScrollableWidth) return;

            // Clamps at ScrollableWidth so the offset never passes the right end.
            if (scrollViewer.HorizontalOffset + offset < scrollViewer.ScrollableWidth) 
            {
                scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset + offset);
            }
            else
            {
                scrollViewer.ScrollToHorizontalOffset(scrollViewer.ScrollableWidth);   
            }

            
        }

        /// <summary>
        /// Gets the maximum right scrollable offset.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        public static double MaxRightScrollableOffset(ScrollViewer scrollViewer)
        {
            
            // ScrollableWidth already excludes the viewport, so the remaining right distance is
            // ScrollableWidth minus the current offset. For example, 300 and 250 give 50.
            if (scrollViewer.ScrollableWidth <= 0) return 0;

            var maxOffset = scrollViewer.ScrollableWidth - scrollViewer.HorizontalOffset;
            if (maxOffset <= 0) return 0;

            return maxOffset;
        }

        /// <summary>
        /// Determines whether the current mouse position is within the bounds of the scroll viewers actual content.
        /// </summary>
        /// <param name="scrollViewer">The scroll viewer.</param>
        /// <returns></returns>
        public static bool IsMouseWithin(ScrollViewer scrollViewer)
        {
            var p = Mouse.GetPosition(scrollViewer);
            // The bounds are inclusive, so a pointer exactly on an edge counts as within.
            return p.X <= scrollViewer.ActualWidth && p.X >= 0 &&
                   (p.Y <= scrollViewer.ActualHeight && p.Y >= 0);
        }
    }
}
