using System;
using System.Windows;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Extensions
{
    /// <summary>
    /// Walks of the visual tree and positions of an element within one of its ancestors.
    /// </summary>
    public static class DependencyObjectExtension
    {
        /// <summary>
        /// The nearest ancestor of the type that the predicate accepts, or null.
        /// </summary>
        public static T FindParent<T>(this DependencyObject child, Func<T, bool> predicate = null) where T : DependencyObject
        {
            var parent = child == null ? null : VisualTreeHelper.GetParent(child);

            while (parent != null)
            {
                if (parent is T match && (predicate == null || predicate(match)))
                    return match;

                parent = VisualTreeHelper.GetParent(parent);
            }

            return null;
        }

        /// <summary>
        /// The first descendant of the type, searched breadth first, or null.
        /// </summary>
        public static T FindChildOfType<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                return null;

            var queue = new System.Collections.Generic.Queue<DependencyObject>();
            queue.Enqueue(parent);

            while (queue.Count > 0)
            {
                var current = queue.Dequeue();

                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(current); i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);

                    if (child is T match)
                        return match;

                    queue.Enqueue(child);
                }
            }

            return null;
        }

        /// <summary>
        /// The top left corner of the element in the ancestor's coordinates.
        /// </summary>
        public static Point GetChildPositionTransform(this UIElement child, UIElement ancestor)
        {
            return child.TransformToAncestor(ancestor).Transform(new Point(0, 0));
        }

        /// <summary>
        /// The element's bounds in the ancestor's coordinates.
        /// </summary>
        public static Rect GetChildRectangleTransform(this UIElement child, UIElement ancestor)
        {
            return child.TransformToAncestor(ancestor).TransformBounds(new Rect(child.RenderSize));
        }

        /// <summary>
        /// Whether the element's bounds lie wholly inside the container's.
        /// </summary>
        public static bool IsFullyVisible(this UIElement child, UIElement container)
        {
            var bounds = child.GetChildRectangleTransform(container);

            return new Rect(container.RenderSize).Contains(bounds);
        }
    }
}
