/*
 * Renders a checkbox column for a data grid: each row cell shows an IxledorCheckBox whose
 * IsChecked uses the column's Binding, and the header checkbox is bound two-way to the owning
 * grid's IsAllSelected. Cell content is a ContentPresenter whose template is built on first use
 * and stored in CellTemplate, so later cells reuse it. No editing element is produced.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public class IxledorDataGridMultiSelectColumn : DataGridBoundColumn
    {
        public IxledorDataGridMultiSelectColumn()
        {
            CanUserSort = false;
            CanUserReorder = false;
            CanUserResize = false;
            // The fixed width of 24 is never changed by the user, because resizing is turned off
            // above.
            Width = 24;
            HeaderTemplate = GetHeaderTemplate();
        }

        /// <summary>
        /// Hides the base DataGridOwner and yields null when the grid is not an IxledorDataGrid.
        /// </summary>
        protected internal new IxledorDataGrid DataGridOwner => base.DataGridOwner as IxledorDataGrid;

        internal readonly static DependencyProperty CellTemplateProperty =
            DataGridTemplateColumn.CellTemplateProperty.AddOwner(typeof(IxledorDataGridMultiSelectColumn),
                new FrameworkPropertyMetadata(null, OnCellTemplatePropertyChanged));

        internal DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            // The template is built from Binding as it is when the first cell is generated;
            // changing Binding later does not rebuild it while CellTemplate stays set.
            var cTemplate = CellTemplate ?? (CellTemplate = GetCellTemplate());
            if (cTemplate == null) return null;
            var contentPresenter = new ContentPresenter();
            // A path-less Binding makes the content the cell's DataContext, so the checkbox
            // binding resolves against the row item.
            BindingOperations.SetBinding(contentPresenter, ContentPresenter.ContentProperty, new Binding());
            contentPresenter.ContentTemplate = cTemplate;
            contentPresenter.Margin = new Thickness(1, 0, 0, 0);
            return contentPresenter;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return null;
        }

        private DataTemplate GetCellTemplate()
        {
            return GetTemplate(Binding);
        }

        private DataTemplate GetHeaderTemplate()
        {
            // The header is not inside a row, so it finds the nearest IxledorDataGrid ancestor
            // and writes IsAllSelected back as soon as the checkbox changes.
            var tempBinding = new Binding(IxledorDataGrid.IsAllSelectedProperty.Name)
            {
                Mode = BindingMode.TwoWay,
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(IxledorDataGrid), 1),
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            return GetTemplate(tempBinding);
        }

        private DataTemplate GetTemplate(BindingBase binding)
        {
            var factory = new FrameworkElementFactory(typeof(IxledorCheckBox));
            // The binding is stored on the factory and applied to every checkbox the template
            // creates.
            factory.SetValue(IxledorCheckBox.IsCheckedProperty, binding);
            return new DataTemplate
            {
                VisualTree = factory
            };
        }

        /// <summary>
        /// Forwards the change as a property-change notification named after the dependency
        /// property.
        /// </summary>
        private static void OnCellTemplatePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((IxledorDataGridMultiSelectColumn)d).NotifyPropertyChanged(CellTemplateProperty.Name);
        }
    }
}
