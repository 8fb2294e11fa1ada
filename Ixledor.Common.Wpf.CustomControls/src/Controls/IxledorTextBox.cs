using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorTextBox : TextBox
    {
        /// <summary>
        /// The hint that the box's template shows at its left while it is empty.
        /// </summary>
        public static readonly DependencyProperty LeftWatermarkTextProperty = DependencyProperty.Register(
            "LeftWatermarkText", typeof(string), typeof(IxledorTextBox), new PropertyMetadata());

        public string LeftWatermarkText
        {
            get { return (string) GetValue(LeftWatermarkTextProperty); }
            set { SetValue(LeftWatermarkTextProperty, value); }
        }
    }
}
