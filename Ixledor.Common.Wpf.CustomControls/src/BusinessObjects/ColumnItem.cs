/*
 * Holds a column's saved layout and reports whether a live DataGridColumn's width, display index
 * or visibility differs from it.
 */
using System.Windows;
using System.Windows.Controls;
using Ixledor.Common.Wpf.Interfaces.BusinessObjects;

namespace Ixledor.Common.Wpf.CustomControls.BusinessObjects
{
    public class ColumnItem : IColumnItem
    {
        public string Name { get; set; }

        public bool IsExcluded { get; set; }

        public bool IsVisible { get; set; }

        public int Width { get; set; }

        public int DisplayIndex { get; set; }

        public bool HasChanged(DataGridColumn dataGridColumn)
        {
            // The int cast truncates ActualWidth, so 120.7 compares as 120 and a fractional width
            // change never counts as a change.
            var justWidth = (int)dataGridColumn.ActualWidth;
            var justDisplayIndex = dataGridColumn.DisplayIndex;
            var justVisible = dataGridColumn.Visibility == Visibility.Visible;
            return justWidth != Width || justDisplayIndex != DisplayIndex || justVisible != IsVisible;
        }
    }
}
