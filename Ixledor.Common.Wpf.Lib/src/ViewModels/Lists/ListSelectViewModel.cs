/*
 * Wraps a set of ListItemViewModel entries for single or multiple selection and re-raises each
 * item's Selected event as its own Selected event. The last item reported is kept as the current
 * selection. A current selection enables the SelectItem command, which raises Selected again with
 * that item and the multi-select flag. SelectItemUsintContent selects entries by their Content and
 * clears the others in single-select mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Arguments;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Lists
{
    public class ListSelectViewModel : BaseViewModel
    {
        private readonly ObservableCollection<ListItemViewModel> _items = new ObservableCollection<ListItemViewModel>();
        private ListItemViewModel _selectedItem;
        private bool _isMultiSelect;

        public ListSelectViewModel(IEnumerable<ListItemViewModel> items, bool isMultiSelect = false)
        {
            foreach (var i in items)
            {
                // Only items passed to the constructor are subscribed here; items added later
                // through Items raise nothing on this view model.
                i.Selected += SetSelectedItem;
                _items.Add(i);
            }
            _isMultiSelect = isMultiSelect;
        }

        private void SetSelectedItem(object sender, ItemSelectedEventArgs e)
        {
            // A deselected item clears the current selection even if another item is still
            // selected, and the field is set without a SelectedItem change notice.
            _selectedItem = e.Item.IsSelected ? e.Item : null;
            OnItemSelected(e);
        }

        protected virtual void OnItemSelected(ItemSelectedEventArgs e)
        {
            var handler = Selected;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// A new RelayCommand is built on every read; CanSelectItem keeps it disabled while no item
        /// is current.
        /// </summary>
        public ICommand SelectItem => new RelayCommand(SelectItemAction, CanSelectItem);

        public event EventHandler<ItemSelectedEventArgs> Selected;

        private bool CanSelectItem(object obj)
        {
            return _selectedItem != null;
        }

        private void SelectItemAction(object obj)
        {
            OnItemSelected(new ItemSelectedEventArgs {Item = _selectedItem, IsMultiSelect = _isMultiSelect});
        }

        public ListItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");
            }
        }

        public IList<ListItemViewModel> Items => _items;

        public bool IsMultiSelect
        {
            get { return _isMultiSelect; }
            set
            {
                _isMultiSelect = value;
                OnPropertyChanged("IsMultiSelect");
            }
        }

        public List<ListItemViewModel> SelectedItems => _items.Where(item => item.IsSelected).ToList();

        public int SelectedCount => _items.Count(item => item.IsSelected);

        public bool IsSingleClickSelect { get; set; }

        /// <summary>
        /// Items whose Content compares == to the argument get isSelected. In single-select mode,
        /// selecting also clears every other item; deselecting, or any call in multi-select mode,
        /// leaves the other items alone. Example: in single-select mode with items A, B and C and B
        /// selected, calling with A's content selects A and clears B and C.
        /// </summary>
        public void SelectItemUsintContent(object content, bool isSelected = true)
        {
            foreach (var item in _items)
            {
                if (item.Content == content)
                {
                    item.IsSelected = isSelected;
                }
                else
                {
                    if (isSelected && !_isMultiSelect)
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }
    }
}
