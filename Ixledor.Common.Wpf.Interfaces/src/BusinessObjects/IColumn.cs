/*
 * Declares a grid column's name, exclusion, visibility, width and display order, a check against a
 * live WPF DataGridColumn, and a manager that takes a set of such columns and returns bool.
 */
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.Interfaces.BusinessObjects
{
    public interface IColumnItem
    {
        string Name { get; set; }

        bool IsExcluded { get; set; }

        bool IsVisible { get; set; }

        int Width { get; set; }

        int DisplayIndex { get; set; }

        bool HasChanged(DataGridColumn dataGridColumn);
    }

    public interface IDataGridColumnSettingsManagement
    {
        bool ManageGridColumns(System.Collections.Generic.IEnumerable<IColumnItem> columns);
    }
}
