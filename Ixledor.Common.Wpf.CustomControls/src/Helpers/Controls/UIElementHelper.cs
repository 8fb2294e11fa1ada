using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    public static class UIElementHelper
    {
        public static Size GetRenderSize(UIElement element)
        {
            // Measuring against infinite space gives the size the element asks for with no
            // constraint. DesiredSize is only current after this Measure call.
            element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return element.DesiredSize;
        }

        /// <summary>
        /// Walks the logical tree through FrameworkElement.Parent, not the visual tree. The
        /// starting element is never tested. The type match is exact, so a subclass of T is passed
        /// over. Returns null once the top is reached.
        /// </summary>
        public static object GetParentByType<T>(FrameworkElement visual)
        {
            var parent = visual;
            while (parent != null)
            {
                if (parent.Parent == null)
                {
                    return null;
                }

                parent = (FrameworkElement)parent.Parent;
                if (parent.GetType() == typeof(T))
                {
                    return parent;
                }
            }

            return null;
        }

        /// <summary>
        /// The comparisons are strict, so rectangles that only share an edge do not count as
        /// overlapping.
        /// </summary>
        public static bool IsRectOverlapping(Rect rect1, Rect rect2)
        {
            return rect1.Left < rect2.Left + rect2.Width && rect1.Left + rect1.Width > rect2.Left &&
                    rect1.Top < rect2.Top + rect2.Height && rect1.Top + rect1.Height > rect2.Top;
        }

        public static bool IsUiElementAndIsMouseOver(object obj)
        {
            var element = obj as UIElement;
            return element != null && element.IsMouseOver;
        }

        /// <summary>
        /// Checks if the isLoaded flag is true,
        /// the toggleButton is not null,
        /// the toggleButton is checked
        /// and the toggleButton is under mouse(User selected it)
        /// and the targetControlToActivate is enabled
        /// If all conditions are true, activates the targetControlToActivate
        /// </summary>
        /// <param name="selectAll">
        /// If true and the control if TextBox, Executes SelectAll.
        /// </param>
        /// <returns>True if action cloud be executed</returns>
        public static bool ActivateControlOnToggle(bool isLoaded, ToggleButton toggleButton, UIElement targetControlToActivate,bool selectAll)
        {
            // targetControlToActivate is read only after the toggle checks pass, so it must be
            // non-null whenever the toggle is checked and under the mouse.
            if (!isLoaded || toggleButton == null || !(toggleButton.IsChecked == true && toggleButton.IsMouseOver && targetControlToActivate.IsEnabled))
            {
                return false;
            }

            // Drop-down controls are opened rather than focused.
            if (targetControlToActivate is DatePicker pic)
            {
                pic.IsDropDownOpen = true;
                return true;
            }

            if (targetControlToActivate is ComboBox cmb)
            {
                cmb.IsDropDownOpen = true;
                return true;
            }

            if (targetControlToActivate is TextBox txt)
            {
                txt.Focus();
                if (selectAll)
                {
                    txt.SelectAll();
                }
                return true;
            }

            targetControlToActivate.Focus();
            return false;
        }
    }
}
