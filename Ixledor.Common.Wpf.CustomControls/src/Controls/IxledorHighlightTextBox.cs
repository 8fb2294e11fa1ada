using System.ComponentModel;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorHighlightTextBox : TextBox
    {
        /// <summary>
        /// One of the box's highlight items changed, so the box is drawn again.
        /// </summary>
        internal void OnIxledorHighlightItemPropertyChanged(PropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }
    }
}
