using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// A data grid whose rows run RowDoubleClickedCommand with their item on a double click, and
    /// whose multi-select column header binds IsAllSelected.
    /// </summary>
    public class IxledorDataGrid : DataGrid
    {
        public static readonly DependencyProperty IsAllSelectedProperty = DependencyProperty.Register(
            "IsAllSelected", typeof(bool), typeof(IxledorDataGrid),
            new FrameworkPropertyMetadata(false) { BindsTwoWayByDefault = true });

        public static readonly DependencyProperty RowDoubleClickedCommandProperty = DependencyProperty.Register(
            "RowDoubleClickedCommand", typeof(ICommand), typeof(IxledorDataGrid), new PropertyMetadata());

        public bool IsAllSelected
        {
            get { return (bool) GetValue(IsAllSelectedProperty); }
            set { SetValue(IsAllSelectedProperty, value); }
        }

        public ICommand RowDoubleClickedCommand
        {
            get { return (ICommand) GetValue(RowDoubleClickedCommandProperty); }
            set { SetValue(RowDoubleClickedCommandProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new IxledorDataGridRow();
        }
    }
}
