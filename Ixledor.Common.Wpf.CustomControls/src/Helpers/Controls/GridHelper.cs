using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Controls
{
    public static class GridHelper
    {
        /// <summary>
        /// Places the element in the cell of its grid, spanning the given rows and columns.
        /// </summary>
        public static void SetRowColAndSpan(this UIElement element, int row, int column, int rowSpan = 1, int columnSpan = 1)
        {
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            Grid.SetRowSpan(element, rowSpan);
            Grid.SetColumnSpan(element, columnSpan);
        }
    }
}
