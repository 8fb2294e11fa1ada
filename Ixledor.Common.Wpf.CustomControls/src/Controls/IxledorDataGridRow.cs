using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorDataGridRow : DataGridRow
    {
        static IxledorDataGridRow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorDataGridRow), new FrameworkPropertyMetadata(typeof(IxledorDataGridRow)));
        }

        private IxledorDataGrid _parentDataGrid;

        /// <summary>
        /// The owning grid is looked up once and cached; if the row is not inside a
        /// IxledorDataGrid this stays null.
        /// </summary>
        private IxledorDataGrid ParentControl => _parentDataGrid ?? (_parentDataGrid = ItemsControl.ItemsControlFromItemContainer(this) as IxledorDataGrid);

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ParentControl.RowDoubleClickedCommand == null)
            {
                return;
            }

            // The command receives the row's data item, so it can refuse a double-click for
            // individual items.
            if (ParentControl.RowDoubleClickedCommand.CanExecute(Item))
            {
                ParentControl.RowDoubleClickedCommand.Execute(Item);
            }
        }
    }
}
