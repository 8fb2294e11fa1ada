/*
 * Keeps an unfiltered master list of selectable wrappers around business objects and a bound Items
 * collection rebuilt from it through an overridable filter, while tracking how many shown items
 * are checked and a three-state all-selected flag. ApplyMasterItems wraps the objects and calls
 * UpdateItems, which subscribes each shown wrapper's Selected event to OnListItemSelected. That
 * handler enforces single selection and recounts SelectedCount, and the count setter recomputes
 * IsAllSelected. FilterText splits lowercased tokens and restarts a 500 ms DispatcherTimer whose
 * tick rebuilds Items, so typing rebuilds once after a pause. Setting IsAllSelected marks a bulk
 * change, which keeps OnChanged from raising Changed once per item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.Helpers;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public class BaseMultiItemMultiSelectListViewModel<TInterface> : WindowViewModel where TInterface : class, ICommonBusinessObject
    {
        /// <summary>
        /// Every wrapper built by ApplyMasterItems, kept across filter changes so selection state
        /// survives a rebuild; Items holds the subset that passes the filter.
        /// </summary>
        private readonly List<IBaseSelectableItemViewModel<TInterface>> _masterItems;
        private double _currentHorizontalScrollOffset;
        private double _currentVerticalScrollOffset;
        /// <summary>
        /// Record count at or above which IsFilterDisplayed turns on.
        /// </summary>
        private int _filterThreshold = 20;
        private bool _isFiltered;
        private DispatcherTimer _filterTimer;
        /// <summary>
        /// Lowercased filter tokens from SplitFilterText, or null when FilterText is empty.
        /// </summary>
        private string[] _filterTextItems;
        private ObservableCollection<IBaseSelectableItemViewModel<TInterface>> _items;
        private bool _isSingleSelect;
        private IBaseSelectableItemViewModel<TInterface> _selectedItem;
        private ICommand _selectCommand;
        private int _selectedCount;
        private string _filterText;
        private bool? _isAllSelected;
        /// <summary>
        /// True only while the IsAllSelected setter runs, so OnChanged does not raise Changed once
        /// per item during select all or unselect all.
        /// </summary>
        private bool _isBulkSelected;
        /// <summary>
        /// Offsets saved by CaptureScrollOffset; null means nothing is pending for
        /// ReapplyScrollOffset.
        /// </summary>
        private double? _capturedVerticalScrollOffset;
        private double? _capturedHorizontalScrollOffset;

        public BaseMultiItemMultiSelectListViewModel()
        {
            _masterItems = new List<IBaseSelectableItemViewModel<TInterface>>();
            _items = new ObservableCollection<IBaseSelectableItemViewModel<TInterface>>();
            // _items must exist before this runs because UpdateSelectionState reads RecordCount;
            // with zero records and zero selected the flag becomes false.
            UpdateSelectionState();
        }

        ~BaseMultiItemMultiSelectListViewModel()
        {
            // Stops the debounce timer and detaches its tick handler if one was ever created.
            UnloadFilterTimer();
        }

        /// <summary>
        /// Gets or sets the select command.
        /// </summary>
        public ICommand SelectCommand
        {
            get => _selectCommand;
            set
            {
                _selectCommand = value; OnPropertyChanged("SelectCommand");
            }
        }

        /// <summary>
        /// Returns true when every non-empty filter token occurs in the lowercased text; for
        /// example, tokens red and box match "Big Red Box" but not "Red Car".
        /// </summary>
        public bool MatchesMultiTextFilter(string text)
        {
            // No tokens or no filter text means everything matches.
            if (_filterTextItems == null || !IsFilterPresent)
            {
                return true;
            }

            // With a filter active, null or empty text never matches.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            text = text.ToLower();

            foreach (var item in _filterTextItems)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    if (!text.Contains(item)) { return false; }
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the Changed event of the item raised outside of Dramevio event.
        /// </summary>
        public event EventHandler<IBaseSelectableItemViewModel<TInterface>> Changed;

        /// <summary>
        /// Applies item to the master list.
        /// Items not overriden by the specific view model.
        /// </summary>
        /// <param name="items">The items.</param>
        public void ApplyMasterItems(IEnumerable<TInterface> items)
        {
            // Detaches the list handler from the old wrappers and empties both lists before the
            // new wrappers are added.
            ClearMasterItems();
            foreach (var item in items)
            {
                var model = new BaseSelectableItemViewModel<TInterface>()
                { Content = item };
                // This handler forwards selection to Changed; OnListItemSelected is attached later
                // by UpdateItems, so a shown item carries both.
                model.Selected += SelectableItemOnSelected;
                _masterItems.Add(model);
            }

            UpdateItems();
        }

        /// <summary>
        /// Updates the items from master item list with the item filter.
        /// </summary>
        public void UpdateItems()
        {
            // Resets SelectedCount to zero and empties the old collection before a new one is
            // built.
            ClearItems();

            var items = new ObservableCollection<IBaseSelectableItemViewModel<TInterface>>();

            BeforeItemsUpdated();

            foreach (var item in _masterItems)
            {
                // The base two-argument overload returns true, so all master items are shown
                // unless a subclass overrides it; the second argument is always null here.
                if (ItemFilterOk(item.Content, null))
                {
                    // Removing before adding keeps one subscription per wrapper however many times
                    // the list is rebuilt.
                    item.Selected -= OnListItemSelected;
                    item.Selected += OnListItemSelected;
                    items.Add(item);
                }
            }

            // Assigning a new collection instance raises Items and IsFilterDisplayed so bound
            // views rebind.
            Items = items;
            // Master wrappers keep IsSelected across rebuilds, so the count is taken from what
            // survives the filter; three selected master items, two of them shown beside one
            // unselected item, give 2 of 3 and IsAllSelected null.
            SelectedCount = items.Count(i => i.IsSelected);
            AfterItemsUpdated();
        }

        /// <summary>
        /// Acts only on the shown Items, not on hidden master wrappers, and skips items marked as
        /// not selectable.
        /// </summary>
        public void SelectAll()
        {
            foreach (var i in _items)
            {
                if (i.IsSelectable && !i.IsSelected) { i.IsSelected = true; }
            }
        }

        /// <summary>
        /// Clears only the shown Items; hidden master wrappers keep their selection.
        /// </summary>
        public void UnselectAll()
        {
            foreach (var i in _items)
            {
                if (i.IsSelected) { i.IsSelected = false; }
            }
        }

        /// <summary>
        /// Updates the selected items.
        /// NOTE: Items need to be added in bottom-up order for correct scrolling behaviour. Otherwise, the scroll
        /// adjusts when control is tabbed into.
        /// </summary>
        public void UpdateSelectedItems()
        {
            for (var i = _items.Count - 1; i >= 0; i--)
            {
                var item = _items[i];
                if (item.IsSelected)
                {
                    // Removing and reinserting at the same index raises collection change
                    // notifications so the view redraws that row without changing the order.
                    _items.RemoveAt(i); _items.Insert(i, item);
                }
            }
        }

        /// <summary>
        /// Stores the current scroll offset.
        /// </summary>
        public void CaptureScrollOffset()
        {
            _capturedVerticalScrollOffset = CurrentVerticalScrollOffset;
            _capturedHorizontalScrollOffset = CurrentHorizontalScrollOffset;
        }

        /// <summary>
        /// Restores the scroll offset to the captured offset.
        /// </summary>
        public void ReapplyScrollOffset()
        {
            // Each axis is restored only if it was captured.
            if (_capturedVerticalScrollOffset.HasValue)
            {
                CurrentVerticalScrollOffset = _capturedVerticalScrollOffset.Value;
            }

            if (_capturedHorizontalScrollOffset.HasValue)
            {
                CurrentHorizontalScrollOffset = _capturedHorizontalScrollOffset.Value;
            }
            // Clearing makes the capture one-shot: a second call without a new capture leaves the
            // offsets alone.
            _capturedHorizontalScrollOffset = null;
            _capturedVerticalScrollOffset = null;
        }

        /// <summary>
        /// Searches the master list, so hidden items can be changed too; only the first wrapper
        /// with a matching Id is set, and false means no Id matched.
        /// </summary>
        public bool SetItemSelection(int recordId, bool isSelected)
        {
            foreach (var item in _masterItems)
            {
                if (item.Content.Id == recordId)
                {
                    item.IsSelected = isSelected;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Horizontal scroll offset of the item list.
        /// </summary>
        public double CurrentHorizontalScrollOffset
        {
            get => _currentHorizontalScrollOffset;
            set
            {
                _currentHorizontalScrollOffset = value;
                OnPropertyChanged("CurrentHorizontalScrollOffset");
            }
        }

        /// <summary>
        /// Vertical scroll offset of the item list.
        /// </summary>
        public double CurrentVerticalScrollOffset
        {
            get => _currentVerticalScrollOffset;
            set
            {
                _currentVerticalScrollOffset = value;
                OnPropertyChanged("CurrentVerticalScrollOffset");
            }
        }

        /// <summary>
        /// Gets or sets the no of records that trigger showing the filter options.
        /// 0 = always show.
        /// </summary>
        public int FilterThreshold
        {
            get => _filterThreshold;
            // Raises IsFilterDisplayed too because that value is computed from the threshold; with
            // 20 the filter shows at 20 or more shown records and hides at 15 unless IsFiltered is
            // set, while 0 always shows it.
            set { _filterThreshold = value; OnPropertyChanged("IsFilterDisplayed"); OnPropertyChanged("FilterThreshold");}
        }

        /// <summary>
        /// Determines if the filter text box should be displayed.
        /// </summary>
        public bool IsFilterDisplayed => IsFiltered || FilterThreshold == 0 || !(RecordCount < FilterThreshold);

        /// <summary>
        /// True if the list is filtered by a filter that is not visible in the basic presentation list.
        /// </summary>
        public bool IsFiltered
        {
            get => _isFiltered;
            set { _isFiltered = value; OnPropertyChanged("IsFilterDisplayed"); OnPropertyChanged("IsFiltered"); }
        }

        /// <summary>
        /// Gets or sets the item filter predicate.
        /// </summary>
        public ItemFilterDelegate<TInterface> ItemFilter { get; set; }

        /// <summary>
        /// Occurs when [item selected].
        /// </summary>
        public event EventHandler<TInterface> ItemSelected;

        /// <summary>
        /// Gets or sets the list items.
        /// </summary>
        public ObservableCollection<IBaseSelectableItemViewModel<TInterface>> Items
        {
            get => _items;
            // Also raises IsFilterDisplayed because RecordCount is the count of this collection.
            protected set
            {
                _items = value;
                OnPropertyChanged("Items");
                OnPropertyChanged("IsFilterDisplayed");
            }
        }

        /// <summary>
        /// Gets the list of selected items.
        /// </summary>
        public List<TInterface> SelectedItems => GetSelectedItems();

        /// <summary>
        /// Checks only the shown Items.
        /// </summary>
        public bool IsItemsSelected => Items.Any(i => i.IsSelected);

        /// <summary>
        /// Gets or sets a value indicating whether this is single select.
        /// </summary>
        public bool IsSingleSelect
        {
            get => _isSingleSelect;
            set { _isSingleSelect = value; OnPropertyChanged("IsMultiSelect"); OnPropertyChanged("IsSingleSelect");}
        }

        /// <summary>
        /// Gets a value indicating whether this is multi select.
        /// </summary>
        public bool IsMultiSelect => !_isSingleSelect;

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        public IBaseSelectableItemViewModel<TInterface> SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                OnPropertyChanged("SelectedItem");

                // In single-select mode a non-null selection unchecks every shown item and then
                // checks the chosen one.
                if (IsSingleSelect)
                {
                    if (SelectedItem != null)
                    {
                        SingleSelectItem(SelectedItem);
                    }
                }

                // The OnSelected hook runs first, then Changed is raised unless a bulk selection
                // is in progress.
                OnSelected(_selectedItem);
                OnChanged(SelectedItem);
            }
        }

        /// <summary>
        /// Counts shown items, not master items.
        /// </summary>
        public int RecordCount => _items.Count;

        public int SelectedCount
        {
            get => _selectedCount;
            set
            {
                _selectedCount = value;
                OnPropertyChanged("SelectedCount");
                // UpdateSelectionState writes the backing field rather than the IsAllSelected
                // setter, so recounting never starts a select all or unselect all.
                UpdateSelectionState();
            }
        }

        public string FilterText
        {
            get => _filterText;
            set
            {
                // IsFilterPresent and the tokens change at once so MatchesMultiTextFilter sees the
                // new text, while the rebuild waits for the timer; typing three letters quickly
                // restarts it three times and rebuilds once, 500 ms after the last.
                _filterText = value;
                IsFilterPresent = !string.IsNullOrEmpty(_filterText);

                SplitFilterText();

                ResetFilterTimer();

                OnPropertyChanged("FilterText");
            }
        }

        /// <summary>
        /// Gets the selected item id list.
        /// </summary>
        /// <value>
        /// The selected item id list.
        /// </value>
        public IEnumerable<int> SelectedItemIdList
        {
            get
            {
                var result = new List<int>();

                // Collects ids of checked shown items whose content is not null.
                foreach (var item in Items)
                {
                    if (item.IsSelected)
                    {
                        var commonBusinessObject = item.Content;

                        if (commonBusinessObject != null)
                        {
                            result.Add(commonBusinessObject.Id);
                        }
                    }
                }

                // When nothing is checked, falls back to SelectedItem and then to the
                // GetSelectedItem override, giving at most one id; the list is empty if neither
                // yields content.
                if (result.Count == 0)
                {
                    if (SelectedItem != null)
                    {
                        var commonBusinessObject = SelectedItem.Content;

                        if (commonBusinessObject != null)
                        {
                            result.Add(commonBusinessObject.Id);
                        }
                    }
                    else
                    {
                        var model = (IBaseSelectableItemViewModel<TInterface>)GetSelectedItem();

                        if (model != null)
                        {
                            var commonBusinessObject = model.Content;

                            if (commonBusinessObject != null)
                            {
                                result.Add(commonBusinessObject.Id);
                            }
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the selected item ids as a comma separated string.
        /// </summary>
        public string SelectedItemIds => ListHelper.ConvertIntListToCommaString(SelectedItemIdList);

        public bool? IsAllSelected
        {
            get => _isAllSelected;
            set
            {
                _isAllSelected = value;
                // The bulk flag is set before and cleared after the loops so item changes do not
                // raise Changed; ItemSelected is not gated by it.
                _isBulkSelected = true;

                // A null value, the indeterminate state, changes no items.
                if (_isAllSelected == true)
                {
                    SelectAll();
                }
                else if (_isAllSelected == false)
                {
                    UnselectAll();
                }

                _isBulkSelected = false;
                OnPropertyChanged("IsAllSelected");
            }
        }

        /// <summary>
        /// Gets the master items.  Those not filtered.
        /// </summary>
        protected List<IBaseSelectableItemViewModel<TInterface>> MasterItems => _masterItems;

        protected virtual void AfterSelectAll()
        {
        }

        protected virtual void BeforeSelectAll()
        {

        }

        /// <summary>
        /// Called after all items have been added to the new list.
        /// </summary>
        protected virtual void AfterItemsUpdated() { }

        /// <summary>
        /// Called before updating items.
        /// </summary>
        protected virtual void BeforeItemsUpdated() { }

        /// <summary>
        /// Update item from the collection.
        /// </summary>
        /// <param name="item">The item.</param>
        protected void UpdateItem(IBaseSelectableItemViewModel<TInterface> item)
        {
            // Removing and reinserting at the same index makes the view refresh that row; an item
            // not in Items is ignored.
            var index = _items.IndexOf(item);
            if (index >= 0)
            {
                _items.RemoveAt(index);
                _items.Insert(index, item);
            }
        }

        /// <summary>
        /// Update item from the collection.
        /// </summary>
        /// <param name="item">The item.</param>
        protected void UpdateItem(TInterface item)
        {
            foreach (var i in _items)
            {
                if (Equals(i, item))
                {
                    var index = _items.IndexOf(i);
                    if (index < 0) { break; }
                    _items.RemoveAt(index);
                    _items.Insert(index, i);
                    break;
                }
            }
        }

        /// <summary>
        /// Determines whether [is item filter ok].
        /// </summary>
        protected virtual bool ItemFilterOk(TInterface item)
        {
            return true;
        }

        private List<TInterface> GetSelectedItems()
        {
            var result = new List<TInterface>();

            // Checked shown items come first; otherwise the single SelectedItem, then whatever
            // GetSelectedItem returns, so the fallback cases give zero or one entries.
            if (IsItemsSelected)
            {
                foreach (var model in Items)
                {
                    if (model.IsSelected) { result.Add(model.Content); }
                }
            }
            else if (SelectedItem != null)
            {
                result.Add(SelectedItem.Content);
            }
            else
            {
                var selectedItem = (IBaseSelectableItemViewModel<TInterface>)GetSelectedItem();
                if (selectedItem != null)
                {
                    result.Add(selectedItem.Content);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the selected item.
        /// </summary>
        protected virtual object GetSelectedItem()
        {
            return _selectedItem;
        }

        private void FilterTimeOnTick(object state, EventArgs eventArgs)
        {
            // Stopping first makes each burst of filter edits produce one rebuild.
            _filterTimer.Stop();
            UpdateItems();
        }

        private void LoadFilterTimer()
        {
            // Created lazily by the first ResetFilterTimer; a DispatcherTimer ticks on the
            // dispatcher of the thread that created it, so UpdateItems runs there.
            _filterTimer = new DispatcherTimer();
            _filterTimer.Tick += FilterTimeOnTick;
            _filterTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        public void ResetFilterTimer()
        {
            // Stop then Start restarts the 500 ms interval from now, which debounces typing.
            if (_filterTimer == null) { LoadFilterTimer(); }
            _filterTimer.Stop();
            _filterTimer.Start();
        }

        private void UnloadFilterTimer()
        {
            // Returns early when no timer exists, so repeated calls do nothing.
            if (_filterTimer == null) { return; }
            _filterTimer.Stop();
            _filterTimer.Tick -= FilterTimeOnTick;
            _filterTimer = null;
        }

        private void SplitFilterText()
        {
            if (string.IsNullOrEmpty(FilterText))
            {
                // Null tokens make MatchesMultiTextFilter accept everything.
                _filterTextItems = null;
                return;
            }

            _filterTextItems = StringHelper.Split(FilterText.ToLower(), " ", false, false);
        }

        private void SelectableItemOnSelected(object sender, EventArgs eventArgs)
        {
            // The as cast yields null for a sender of another type, and that null is passed on.
            OnChanged(sender as IBaseSelectableItemViewModel<TInterface>);
        }

        protected void OnChanged(IBaseSelectableItemViewModel<TInterface> e)
        {
            if (!_isBulkSelected)
            {
                Changed?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Override point used by UpdateItems for each master item; the base keeps every item.
        /// </summary>
        protected virtual bool ItemFilterOk(TInterface item, object matchesMultiTextFilter)
        {
            return true;
        }

        /// <summary>
        /// Adds the item.
        /// </summary>
        /// <param name="item">The item.</param>
        protected void AddItem(IBaseSelectableItemViewModel<TInterface> item)
        {
            // Adds only to the shown Items, not the master list, with the same remove-then-add
            // subscription as UpdateItems.
            item.Selected -= OnListItemSelected;
            item.Selected += OnListItemSelected;
            _items.Add(item);
        }

        private void ClearItems(bool includeFromMaster = false)
        {
            SelectedCount = 0;
            _items.Clear();
            if (includeFromMaster)
            {
                ClearMasterItems();
            }
        }

        /// <summary>
        /// Removes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="includeFromMaster">if set to <c>true</c> [include from master].</param>
        public void RemoveItem(TInterface item, bool includeFromMaster)
        {
            var itemsIndex = -1;

            // Finds the first shown wrapper whose content equals the item.
            for (var i = 0; i < _items.Count; i++)
            {
                if (Equals(_items[i].Content, item))
                {
                    itemsIndex = i; break;
                }
            }
            if (itemsIndex >= 0)
            {
                // The handler stays on a wrapper the master list still owns, unless it is being
                // removed from the master list too.
                if (includeFromMaster || _masterItems.IndexOf(_items[itemsIndex]) < 0)
                {
                    _items[itemsIndex].Selected -= OnListItemSelected;
                }
                _items.RemoveAt(itemsIndex);
            }

            if (includeFromMaster)
            {
                itemsIndex = -1;
                // The master lookup runs separately because the item may be hidden by the filter
                // and so absent from Items.
                for (var i = 0; i < _masterItems.Count; i++)
                {
                    if (Equals(item, _masterItems[i].Content))
                    {
                        itemsIndex = i; break;
                    }
                }
                if (itemsIndex >= 0)
                {
                    _masterItems[itemsIndex].Selected -= OnListItemSelected;
                    _masterItems.RemoveAt(itemsIndex);
                }
            }
        }

        private void OnListItemSelected(object sender, EventArgs e)
        {
            // Asks WPF to re-query CanExecute on commands, whose state may depend on the
            // selection.
            CommandManager.InvalidateRequerySuggested();
            var listItem = (IBaseSelectableItemViewModel<TInterface>)sender;

            // In single-select mode checking one item unchecks every other shown item; unchecking
            // changes nothing else.
            if (IsSingleSelect)
            {
                if (listItem.IsSelected)
                {
                    foreach (var item in Items)
                    {
                        if (!Equals(listItem, item))
                        {
                            item.IsSelected = false;
                        }
                    }
                }
            }

            // Recounted over shown Items after the single-select pass; with A checked, checking B
            // unchecks A and the count stays 1.
            SelectedCount = Items.Count(i => i.IsSelected);

            OnItemSelected(((IBaseSelectableItemViewModel<TInterface>)sender).Content);
        }

        private void OnItemSelected(TInterface e)
        {
            ItemSelected?.Invoke(this, e);
        }

        private void UpdateSelectionState()
        {
            // With three shown items, 3 checked gives true, 0 gives false and 1 gives null; with
            // no items the count is 0 and the result is false.
            if (SelectedCount == RecordCount && RecordCount > 0)
            {
                _isAllSelected = true;
            }
            else if (SelectedCount == 0)
            {
                _isAllSelected = false;
            }
            else
            {
                _isAllSelected = null;
            }
            OnPropertyChanged("IsAllSelected");
        }

        private void SetSelectedState(bool isSelected)
        {
            foreach (var item in Items)
            {
                item.IsSelected = isSelected;
            }
        }

        private void SingleSelectItem(IBaseSelectableItemViewModel<TInterface> item)
        {
            // Unchecks all shown items, then checks the current SelectedItem.
            UnselectAll();
            SelectedItem.IsSelected = true;
        }

        /// <summary>
        /// Clears the master list and also clears the current list.
        /// </summary>
        private void ClearMasterItems()
        {
            foreach (var itemViewModel in _masterItems)
            {
                itemViewModel.Selected -= OnListItemSelected;
            }

            _masterItems.Clear();
            SelectedCount = 0;
            _items.Clear();
        }

        protected void ClearFilter()
        {
            FilterText = null;
            // Rebuilds at once instead of waiting for the debounce tick started by the FilterText
            // setter.
            UpdateItems();
        }

        protected bool CanClearFilter()
        {
            return IsFilterPresent;
        }

        protected virtual void OnSelected(IBaseSelectableItemViewModel<TInterface> selectedItem)
        {
        }

        /// <summary>
        /// Set by the FilterText setter; true while the text is neither null nor empty.
        /// </summary>
        protected bool IsFilterPresent { get; set; }
    }
}
