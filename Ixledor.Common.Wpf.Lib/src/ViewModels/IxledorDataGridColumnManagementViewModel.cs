/*
 * Drives a column chooser dialog for a data grid. The constructor drops excluded columns and keeps
 * the rest both in _columns, the full set, and in DisplayColumns, the subset shown. Both lists
 * hold the same IColumnItem instances, so ticking a column in the filtered view changes the full
 * set too. Changing the filter text or the select-all toggle rebuilds DisplayColumns from
 * _columns, and Save sets a positive dialog result.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Wpf.Interfaces.BusinessObjects;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class IxledorDataGridColumnManagementViewModel : WindowViewModel
    {
        private string _filterText;
        private readonly IList<IColumnItem> _columns;
        private ICommand _saveCommand;

        public IxledorDataGridColumnManagementViewModel(IEnumerable<IColumnItem> columns)
        {
            var expandableColumns = columns.Where(i => !i.IsExcluded).ToList();

            _columns = new List<IColumnItem>();
            _columns.AddRange(expandableColumns);

            DisplayColumns = new ObservableCollection<IColumnItem>();
            DisplayColumns.AddRange(expandableColumns);
        }


        public ICommand SaveCommand
        {
            get { return _saveCommand ?? (_saveCommand = new RelayCommand(SaveAction, CanSave)); }
        }

        private void SaveAction(object obj)
        {
            DialogResult = true;
        }

        /// <summary>
        /// Save stays disabled until at least one column is visible, so a save never leaves every
        /// column hidden.
        /// </summary>
        private bool CanSave(object obj)
        {
            return _columns.Any(x => x.IsVisible);
        }

        public string FilterText
        {
            get
            {
                return _filterText;
            }
            set
            {
                _filterText = value;
                UpdateColumns();
                OnPropertyChanged("FilterText");
            }
        }

        public bool IsAllChecked
        {
            get
            {
                // With an empty column list All returns true, so the box shows as checked.
                return _columns.All(x => x.IsVisible && !x.IsExcluded);
            }
            set
            {
                foreach (var column in _columns)
                {
                    if (!column.IsExcluded)
                    {
                        column.IsVisible = value;
                    }
                    else
                    {
                        column.IsVisible = false;
                    }
                }

                UpdateColumns();
                OnPropertyChanged("IsAllChecked");
            }
        }

        public ObservableCollection<IColumnItem> DisplayColumns { get; }

        /// <summary>
        /// The list is rebuilt from scratch in the original column order, so clearing the filter
        /// restores the full list in its first order.
        /// </summary>
        private void UpdateColumns()
        {
            DisplayColumns.Clear();
            foreach (var column in _columns)
            {
                if (IsColumnInFilter(column))
                {
                    DisplayColumns.Add(column);
                }
            }
        }
        private bool IsColumnInFilter(IColumnItem column)
        {
            // A null or empty filter matches everything; otherwise Name must contain the text,
            // compared case-insensitively in the current culture, so the filter "date" keeps a
            // column named "Start Date".
            return string.IsNullOrEmpty(FilterText) || column.Name.IndexOf(FilterText, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
