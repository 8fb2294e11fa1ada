using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    [TemplatePart(Name = PART_SelectedUnderlineRectangle, Type = typeof(Rectangle))]
    public class IxledorTabItem : TabItem
    {
        private const string PART_SelectedUnderlineRectangle = "PART_SelectedUnderlineRectangle";

        /// <summary>
        /// The underline the template shows under the selected tab, or null without one.
        /// </summary>
        public Rectangle SelectedUnderlineRectangle { get; private set; }

        public double SelectedUnderlineRectangleWidth => SelectedUnderlineRectangle?.ActualWidth ?? ActualWidth;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            SelectedUnderlineRectangle = GetTemplateChild(PART_SelectedUnderlineRectangle) as Rectangle;
        }
    }
}
