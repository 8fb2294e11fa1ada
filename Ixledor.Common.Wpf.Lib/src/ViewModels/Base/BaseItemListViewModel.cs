/*
 * Keeps two lists: a master list set through ApplyMasterItems and a visible Items collection
 * rebuilt from it by FillItems, which drops items that fail ItemFilterOk or whose id is excluded.
 * UpdateItems runs that rebuild on the UI thread, wrapped by the BeforeRemoveItems and
 * AfterUpdateItems hooks, optional selection restore and count notifications. Typing in FilterText
 * splits the text into lowercase words and restarts a debounce timer whose tick calls UpdateItems.
 * Items is built lazily on first read. Selection changes go through SelectedItem, which raises the
 * SelectedItemChanged hook and the Changed event. Add, remove, replace and refresh operations edit
 * Items in place, so there is no full rebuild.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Threading;
using Ixledor.Common.BusinessObjects.EventArguments;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// List view model that keeps a master list and a filtered visible Items collection, with a
    /// debounced text filter, exclusion by id, and selection tracking.
    /// </summary>
    public class BaseItemListViewModel<TInterface> : WindowViewModel,
            IBaseItemListViewModel<TInterface>,
            IColumnPropertyTracking
        where TInterface : class, ICommonBusinessObject
    {
        #region - Fields -

        /// <summary>
        /// Horizontal and vertical scroll offsets are held here for binding; ResetScrollPosition
        /// sets both back to zero.
        /// </summary>
        private double _currentHorizontalScrollOffset;

        private double _currentVerticalScrollOffset;

        /// <summary>
        /// Defaults to true. When false, RemoveItem marks the item inactive instead of removing it.
        /// </summary>
        private bool _canRemoveItem = true;

        /// <summary>
        /// Starts as an empty collection, so Items is never null before the first build. FillItems
        /// replaces the whole collection rather than editing this instance.
        /// </summary>
        private ObservableCollection<TInterface> _items = new ObservableCollection<TInterface>();

        /// <summary>
        /// Stays null until the first AddExcludedRecordId. It is a list, not a set, so the same id
        /// can be stored more than once.
        /// </summary>
        private List<int> _excludedIdList;

        /// <summary>
        /// Stays null until ApplyMasterItems runs. While it is null, the base FillItems returns
        /// without touching Items, and AddItem adds only to the visible list.
        /// </summary>
        private List<TInterface> _masterItems;

        private TInterface _selectedItem;

        private string _filterText;

        private DispatcherTimer _filterTimer;

        private ICommand _selectCommand;

        private ICommand _clearFilterCommand;

        /// <summary>
        /// Set at the start of the UpdateItems callback, so reads of Items made during that rebuild
        /// do not start another one, and the lazy build in the Items getter happens only once.
        /// </summary>
        private bool _itemsInitialized;

        private bool _isActive = true;

        private ICommand _deleteCommand;

        private ICommand _goToRecordCommand;

        /// <summary>
        /// Holds the lowercased filter words split on spaces; null whenever the filter text is null
        /// or empty.
        /// </summary>
        private string[] _filterTextItems;

        private bool _isRecordSelected;

        private bool _isFiltered;

        private bool _isLoaded;

        /// <summary>
        /// Row count at which the filter box is shown by default; zero turns that off.
        /// </summary>
        private int _filterThreshold = 20;

        /// <summary>
        /// Mirrors whether FilterText is non-empty. A text of only spaces still counts as present.
        /// </summary>
        private bool _isFilterPresent;

        #endregion - Fields -

        #region - Constructor / Destructor -

        protected BaseItemListViewModel()
        {
            // Enabled only while an item is selected. Executing it raises ItemSelected with the
            // current selection, not with the command parameter.
            this.SelectCommand = new RelayCommand(this.ItemSelectedAction, this.CanItemSelect);
        }

        /// <summary>
        /// The finaliser unhooks the debounce timer.
        /// </summary>
        ~BaseItemListViewModel()
        {
            this.UnloadFilterTimer();
        }

        #endregion - Constructor / Destructor -

        #region - Properties -

        public ICommand SelectCommand
        {
            get
            {
                return this._selectCommand;
            }

            set
            {
                this._selectCommand = value;
                this.OnPropertyChanged("SelectCommand");
            }
        }

        public ICommand ClearFilterCommand
        {
            get
            {
                // Created on first read. It is enabled while a filter is present, and executing it
                // clears the text and rebuilds the list.
                return this._clearFilterCommand ??
                       (this._clearFilterCommand = new RelayCommand(this.ClearFilterAction, this.CanClearFilter));
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return this._deleteCommand;
            }

            set
            {
                this._deleteCommand = value;
                this.OnPropertyChanged("DeleteCommand");
            }
        }

        public ICommand GoToRecordCommand
        {
            get
            {
                return this._goToRecordCommand;
            }

            set
            {
                this._goToRecordCommand = value;
                this.OnPropertyChanged("GoToRecordCommand");
            }
        }

        #endregion - Properties -

        #region - Events -

        public event EventHandler<BusinessObjectEventArgs<TInterface>> Changed;

        public event EventHandler<TInterface> ItemSelected;

        #endregion - Events -

        #region - Command Handlers -

        private void ClearFilterAction(object obj)
        {
            this.ClearFilter();
        }

        private void ItemSelectedAction(object obj)
        {
            // Passes the field, so the ItemSelected handlers receive whatever is selected at
            // execution time.
            this.OnItemSelected(this._selectedItem);
        }

        private bool CanClearFilter(object obj)
        {
            return this.CanClearFilter();
        }

        private bool CanItemSelect(object obj)
        {
            // Null selection disables the command; WPF re-reads this after
            // InvalidateRequerySuggested, which the SelectedItem setter calls.
            return this._selectedItem != null;
        }

        #endregion - Command Handlers -

        #region - Generic Properties -

        public bool IsLoaded
        {
            get
            {
                return this._isLoaded;
            }

            set
            {
                this._isLoaded = value;
                this.OnPropertyChanged("IsLoaded");
            }
        }

        public bool CanRemoveItem
        {
            get
            {
                return this._canRemoveItem;
            }

            set
            {
                this._canRemoveItem = value;
                this.OnPropertyChanged("CanRemoveItem");
            }
        }

        public double CurrentHorizontalScrollOffset
        {
            get
            {
                return this._currentHorizontalScrollOffset;
            }

            set
            {
                this._currentHorizontalScrollOffset = value;
                this.OnPropertyChanged("CurrentHorizontalScrollOffset");
            }
        }

        public double CurrentVerticalScrollOffset
        {
            get
            {
                return this._currentVerticalScrollOffset;
            }

            set
            {
                this._currentVerticalScrollOffset = value;
                this.OnPropertyChanged("CurrentVerticalScrollOffset");
            }
        }

        public TInterface SelectedItem
        {
            get
            {
                return this._selectedItem;
            }

            // The change hook and the Changed event fire only when the value differs, but the
            // property notification and command requery always run.
            set
            {
                var oldItem = this._selectedItem;

                this._selectedItem = value;

                // object.Equals treats the same instance, or two nulls, as no change, and
                // otherwise uses the item type's Equals.
                if (!object.Equals(oldItem, this._selectedItem))
                {
                    // The hook runs before the Changed event, so subclass state is updated before
                    // outside listeners see the new selection. PreviousItem carries the old value.
                    this.SelectedItemChanged(oldItem, value);

                    this.OnChanged(new BusinessObjectEventArgs<TInterface>(this._selectedItem, BusinessObjectEvent.SelectedItemChanged) { PreviousItem = oldItem });
                }

                // Recomputed on every set, including repeated sets of the same item.
                this.IsRecordSelected = this._selectedItem != null;
                System.Windows.Input.CommandManager.InvalidateRequerySuggested();

                this.OnPropertyChanged("SelectedItem");
            }
        }

        public bool IsRecordSelected
        {
            get
            {
                return this._isRecordSelected;
            }

            private set
            {
                this._isRecordSelected = value;
                this.OnPropertyChanged("IsRecordSelected");
            }
        }

        public ObservableCollection<TInterface> Items
        {
            get
            {
                // The first read builds the list lazily through UpdateItems.
                if (!this._itemsInitialized)
                {
                    // Only happens if no UpdateItems has run yet; once the flag is set, later
                    // reads return the current collection.
                    this.UpdateItems();
                }

                return this._items;
            }

            set
            {
                this._items = value;
                this.OnPropertyChanged("Items");
            }
        }

        public string FilterText
        {
            get
            {
                return this._filterText;
            }

            // Every keystroke restarts a 500 ms timer, so the list is rebuilt once typing pauses
            // rather than per character.
            set
            {
                this._filterText = value;

                // Set from the raw text before splitting, so CanClearFilter and
                // MatchesMultiTextFilter see the new state immediately, even before the debounced
                // rebuild.
                this.IsFilterPresent = !string.IsNullOrEmpty(this._filterText);

                // The words must be split before the timer fires, because the rebuild filters
                // against _filterTextItems, not FilterText.
                this.SplitFilterText();

                this.ResetFilterTimer();

                this.OnPropertyChanged("FilterText");
            }
        }

        public bool IsFilterDisplayed
        {
            get
            {
                // Shown while filtered, or when the threshold is non-zero and the row count has
                // reached it: with a threshold of 20, 20 rows show the filter and 19 do not.
                return this.IsFiltered ||
                       (this.FilterThreshold != 0 && !(this.RecordCount < this.FilterThreshold));
            }
        }

        public int FilterThreshold
        {
            get
            {
                return this._filterThreshold;
            }

            set
            {
                this._filterThreshold = value;
                this.OnPropertyChanged("IsFilterDisplayed");
                this.OnPropertyChanged("FilterThreshold");
            }
        }

        public bool IsFiltered
        {
            get
            {
                return this._isFiltered;
            }

            set
            {
                this._isFiltered = value;
                this.OnPropertyChanged("IsFilterDisplayed");
                this.OnPropertyChanged("IsFiltered");
            }
        }

        public bool MaintainLastSelectedItemOnUpdate { get; set; }

        public int RecordCount
        {
            get
            {
                // Reading this can trigger the first lazy build through Items.
                return this.Items.Count;
            }
        }

        public bool ContainsRecords
        {
            get
            {
                // True when the visible list has at least one non-null first entry.
                return this.Items.FirstOrDefault() != null;
            }
        }

        public bool IsActive
        {
            get
            {
                return this._isActive;
            }

            set
            {
                this._isActive = value;
                this.OnPropertyChanged("IsActive");
            }
        }

        #endregion - Generic Properties -

        #region - Filter Timer -

        /// <summary>
        /// One-shot: the timer stops itself before rebuilding.
        /// </summary>
        private void FilterTimeOnTick(object state, EventArgs eventArgs)
        {
            // Without this Stop the DispatcherTimer would keep ticking and rebuild every 500 ms.
            this._filterTimer.Stop();
            this.UpdateItems();
        }

        private void LoadFilterTimer()
        {
            this._filterTimer = new DispatcherTimer();
            this._filterTimer.Tick += this.FilterTimeOnTick;
            // The interval is 500 milliseconds.
            this._filterTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        public void ResetFilterTimer()
        {
            if (this._filterTimer == null)
            {
                this.LoadFilterTimer();
            }

            // Stopping and starting restarts the interval, so the tick comes 500 ms after the last
            // call. Three calls 200 ms apart give one rebuild, 500 ms after the third.
            this._filterTimer.Stop();
            this._filterTimer.Start();
        }

        private void UnloadFilterTimer()
        {
            if (this._filterTimer == null)
            {
                return;
            }

            this._filterTimer.Stop();
            // The handler is detached before the reference is dropped, so the timer no longer
            // calls back into this instance.
            this._filterTimer.Tick -= this.FilterTimeOnTick;
            this._filterTimer = null;
        }

        #endregion - Filter Timer -

        protected void UpdateRecordCount()
        {
            // These are derived from Items, so they need explicit notifications after in-place
            // edits. The requery lets commands whose CanExecute depends on the count update.
            this.OnPropertyChanged("ContainsRecords");
            this.OnPropertyChanged("RecordCount");
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        private void SplitFilterText()
        {
            if (string.IsNullOrEmpty(this.FilterText))
            {
                this._filterTextItems = null;
                return;
            }

            // Filter words are lowercased once here; MatchesMultiTextFilter lowercases each
            // candidate to match.
            this._filterTextItems = StringHelper.Split(this.FilterText.ToLower(), " ");
        }

        protected virtual void OnItemSelected(TInterface e)
        {
            this.ItemSelected?.Invoke(this, e);
        }

        protected bool IsExcluded(int id)
        {
            // This is a linear search of the exclusion list. With no exclusions yet (null list),
            // nothing is excluded.
            return this._excludedIdList != null && this._excludedIdList.IndexOf(id) >= 0;
        }

        #region - Select -

        /// <summary>
        /// A matching id wins. Otherwise the first row is chosen only when nothing is selected yet.
        /// An empty list clears the selection and returns false.
        /// </summary>
        public bool SelectFirstItem(int id = 0)
        {
            // For an empty list the selection is cleared, even though the caller asked for a
            // specific id.
            if (this.Items.Count <= 0)
            {
                this.SelectedItem = default(TInterface);
                return false;
            }

            if (id > 0)
            {
                // Only ids above zero are looked up. The first visible match wins and the method
                // returns true.
                foreach (var item in this.Items.Where(item => item.Id == id))
                {
                    this.SelectedItem = item;
                    return true;
                }
            }

            // When the id is not found, an existing selection is left alone and the result is
            // false.
            if (this.SelectedItem == null)
            {
                this.SelectedItem = this.Items[0];
                return true;
            }

            return false;
        }

        #endregion - Select -

        #region - General -

        public virtual void ApplyMasterItems(IEnumerable<TInterface> items)
        {
            // The master list is created on first use and then reused, so the copy below replaces
            // its contents rather than the list instance.
            if (this._masterItems == null)
            {
                this._masterItems = new List<TInterface>();
            }

            this._masterItems.Clear();

            // A null sequence leaves the master list empty. This method does not rebuild Items;
            // the caller must follow with UpdateItems or FillItems.
            if (items != null)
            {
                foreach (var item in items)
                {
                    this._masterItems.Add(item);
                }
            }

            this.OnPropertyChanged("IsFilterDisplayed");
        }

        /// <summary>
        /// Reference equality guards against duplicates. A negative index appends. The visible list
        /// also honours the filter and exclusions, which the master list does not.
        /// </summary>
        public void AddItem(TInterface item, int index = -1)
        {
            // Duplicates are judged by reference, so a different instance with the same id is
            // still added.
            if (this._masterItems != null && !this._masterItems.Any(obj => obj == item))
            {
                if (index >= 0)
                {
                    this._masterItems.Insert(index, item);
                }
                else
                {
                    this._masterItems.Add(item);
                }
            }

            DispatcherHelper.CheckInvokeOnUi(
                () =>
                    {
                        if (this.ItemFilterOk(item))
                        {
                            // Repeats the reference check for the visible list and also skips
                            // excluded ids. A filtered-out item still lands in the master list.
                            if (this._items.All(obj => obj != item) && !this.IsExcluded(item.Id))
                            {
                                // An index past the end of the visible list appends. The same
                                // index is used for both lists, so positions can differ once
                                // filtering is active.
                                if (index >= 0 && index <= this._items.Count)
                                {
                                    this._items.Insert(index, item);
                                }
                                else
                                {
                                    this._items.Add(item);
                                }
                            }
                        }

                        this.AfterUpdateItems();
                    });

            // This runs after the dispatch call, so whether it comes after the insert depends on
            // CheckInvokeOnUi.
            this.OnPropertyChanged("IsFilterDisplayed");
            this.UpdateRecordCount();
        }

        /// <summary>
        /// When removal is disallowed, the item is marked inactive and kept, so it stays in both
        /// lists.
        /// </summary>
        public void RemoveItem(TInterface item)
        {
            if (this.CanRemoveItem)
            {
                DispatcherHelper.CheckInvokeOnUi(
                    () =>
                        {
                            // The item is only removed when it is visible, so BeforeRemoveItems is
                            // not called for items already filtered out.
                            if (this._items.IndexOf(item) >= 0)
                            {
                                this.BeforeRemoveItems(new ObservableCollection<TInterface>() { item });
                                this._items.Remove(item);
                                this.UpdateRecordCount();
                            }
                        });

                // Remove from the master list if required
                if (this._masterItems?.IndexOf(item) >= 0)
                {
                    // This still runs for a hidden item, so it is removed from the master list
                    // even when it was filtered out of the visible list.
                    this._masterItems.Remove(item);
                }

                this.OnPropertyChanged("IsFilterDisplayed");
            }
            else
            {
                // The item stays in both lists with an inactive status; refreshing the selection
                // redraws it if it is the selected row.
                item.RecordStatus = RecordStatus.Inactive;
                this.RefreshSelectedItem();
            }
        }

        public bool RemoveItemById(int id)
        {
            // Searches only the visible Items. The master list keeps the item, so a later rebuild
            // can bring it back unless it is excluded or filtered out.
            for (var index = 0; index < this.RecordCount; index++)
            {
                if (this.Items[index].Id == id)
                {
                    this.BeforeRemoveItems(new ObservableCollection<TInterface>() { this.Items[index] });

                    this.Items.RemoveAt(index);
                    this.UpdateRecordCount();
                    return true;
                }
            }

            return false;
        }

        public void MoveToTop(TInterface item)
        {
            // Returns when the item is already first (index 0) or absent (index -1). The order
            // change lives only in Items and is lost on the next rebuild.
            if (this.Items.IndexOf(item) <= 0)
            {
                return;
            }

            this.Items.Remove(item);
            this.Items.Insert(0, item);
            this.UpdateRecordCount();
        }

        public void UpdateItemsWithTimer()
        {
            // This defers the rebuild exactly like typing in the filter, so several calls in quick
            // succession collapse into one UpdateItems.
            this.ResetFilterTimer();
        }

        /// <summary>
        /// Runs on the UI thread. BeforeRemoveItems sees the old rows before they are replaced. The
        /// selection is restored only when MaintainLastSelectedItemOnUpdate is set and the same id
        /// still appears; the old instance is reassigned, not the new one.
        /// </summary>
        public void UpdateItems()
        {
            DispatcherHelper.CheckInvokeOnUi(
                 () =>
                     {
                         this._itemsInitialized = true;
                         // Captured before FillItems, which replaces the collection but does not
                         // clear the selection field. Without MaintainLastSelectedItemOnUpdate the
                         // old selection stays set even if it is no longer shown.
                         var selectedItem = this.SelectedItem;

                         // The hook receives the old collection instance before FillItems swaps in
                         // a new one.
                         this.BeforeRemoveItems(this._items);

                         this.FillItems();

                         if (selectedItem != null && this.MaintainLastSelectedItemOnUpdate)
                         {
                             // Matching is by id. When several rows share the id, the assignment
                             // repeats with the same instance.
                             foreach (var item in this._items)
                             {
                                 if (item.Id == selectedItem.Id)
                                 {
                                     this.SelectedItem = selectedItem;
                                 }
                             }
                         }

                         this.AfterUpdateItems();
                         this.UpdateRecordCount();
                     });
        }

        protected virtual void BeforeRemoveItems(ObservableCollection<TInterface> items)
        {
        }

        public void ClearItems()
        {
            DispatcherHelper.CheckInvokeOnUi(
                () =>
                    {
                        // Unlike UpdateItems, this clears the existing collection in place and
                        // leaves the master list and selection as they were.
                        this.BeforeRemoveItems(this._items);
                        this._items.Clear();
                        this.UpdateRecordCount();
                    });
        }

        public void RefreshSelectedItem()
        {
            // Nothing to redraw when no row is selected.
            if (this._selectedItem == null)
            {
                return;
            }

            this.RefreshItem(this._selectedItem);
            this.OnPropertyChanged("SelectedItem");
        }

        /// <summary>
        /// Remove and reinsert at the same index so bound views redraw the row. The move is posted
        /// to the UI thread asynchronously, so the selection restore below can run before it.
        /// </summary>
        public virtual void RefreshItem(TInterface item)
        {
            var itemIndex = this.Items.IndexOf(item);
            if (itemIndex < 0)
            {
                return;
            }

            // The selection is remembered only when the refreshed item is the selected one;
            // refreshing another row leaves the selection untouched.
            var selectedItem = this.SelectedItem == null || !object.Equals(item, this.SelectedItem)
                                   ? default(TInterface)
                                   : this.SelectedItem;

            DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                    {
                        this.Items.Remove(item);

                        // After removal the old index can equal Count when the item was last, so
                        // Add is used there.
                        if (itemIndex == this.Items.Count)
                        {
                            this.Items.Add(item);
                        }
                        else
                        {
                            this.Items.Insert(itemIndex, item);
                        }
                    });

            if (selectedItem != null)
            {
                this.SelectedItem = selectedItem;
            }
        }

        /// <summary>
        /// Swaps in the item with the same id at the same position, asynchronously on the UI
        /// thread. The swap drops the selection, so it is put back by id afterwards; an id of 0
        /// means nothing was selected.
        /// </summary>
        public bool ReplaceItem(TInterface item)
        {
            // Stays 0 when nothing is selected; SetSelectedItemById then finds no row with id 0
            // and leaves the selection unchanged.
            var selectedId = 0;
            var currentSelectedItem = this.SelectedItem;

            for (var index = 0; index < this.Items.Count; index++)
            {
                if (this.Items[index].Id == item.Id)
                {
                    if (currentSelectedItem != null)
                    {
                        selectedId = currentSelectedItem.Id;
                    }

                    DispatcherHelper.CheckBeginInvokeOnUI(
                        () =>
                            {
                                // The lambda reads Items[index] when it runs, not when it is
                                // queued, so it sees whatever is at that position then.
                                this.BeforeRemoveItems(new ObservableCollection<TInterface>() { this.Items[index] });

                                this.Items.RemoveAt(index);
                                this.Items.Insert(index, item);
                                this.SetSelectedItemById(selectedId);
                            });
                    // Returns true once the swap is queued, before it has run; only the first row
                    // with a matching id is replaced.
                    return true;
                }
            }

            return false;
        }

        public virtual void FillItems()
        {
            // With no master list the current Items are kept as they are rather than cleared.
            if (this._masterItems == null)
            {
                return;
            }

            var result = new List<TInterface>();

            // Filtering
            foreach (var item in this._masterItems.Where(this.ItemFilterOk).ToList())
            {
                // Exclusion
                if (this.IsExcluded(item.Id))
                {
                    continue;
                }

                result.Add(item);
            }

            // Assigning a new collection raises the Items notification, so bound views pick up the
            // whole new list.
            this.Items = new ObservableCollection<TInterface>(result);
        }

        /// <summary>
        /// The exclusion stays in force through later rebuilds until RemoveExcludedRecordId is
        /// called. Duplicate adds are stored twice, and a single removal takes out only one copy.
        /// </summary>
        public void AddExcludedRecordId(int id)
        {
            if (this._excludedIdList == null)
            {
                this._excludedIdList = new List<int>();
            }

            // The id is recorded first, so any rebuild started while the visible row is being
            // removed already leaves it out.
            this._excludedIdList.Add(id);

            DispatcherHelper.CheckInvokeOnUi(
                () =>
                    {
                        // Only the visible list is edited; the master list keeps the item, and the
                        // exclusion hides it on later rebuilds.
                        this.RemoveItemById(id);
                    });
        }

        public void RemoveExcludedRecordId(int recordId)
        {
            if (this._excludedIdList == null)
            {
                return;
            }

            // List.Remove takes out the first matching entry only. A full rebuild follows so the
            // item can reappear.
            this._excludedIdList.Remove(recordId);
            this.UpdateItems();
            this.UpdateRecordCount();
        }

        #endregion - General -

        #region - Scroll Position -

        public void ResetScrollPosition()
        {
            this.CurrentHorizontalScrollOffset = 0;
            this.CurrentVerticalScrollOffset = 0;
        }

        #endregion - Scroll Position -

        #region - Filter -

        protected void ClearFilter()
        {
            // Setting the text also restarts the debounce timer, so another rebuild follows 500 ms
            // after this immediate one.
            this.FilterText = null;
            this.UpdateItems();
        }

        protected bool CanClearFilter()
        {
            return this.IsFilterPresent;
        }

        /// <summary>
        /// Every word must occur somewhere in the text, in any order and ignoring case: the filter
        /// "ab cd" matches "cd-ab". Empty text fails whenever a filter is present.
        /// </summary>
        public bool MatchesMultiTextFilter(string text)
        {
            // With no words, or with no filter text present, every candidate passes.
            if (this._filterTextItems == null || !this.IsFilterPresent)
            {
                return true;
            }

            // Null text fails the match because a filter is present at this point.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }

            // Lowered to match the words, which SplitFilterText already lowered.
            text = text.ToLower();

            // Empty words pass automatically. Example: filter "red box" matches "Big Box, Red"
            // since both "red" and "box" occur in "big box, red".
            return this._filterTextItems.All(t => string.IsNullOrEmpty(t) || text.Contains(t));
        }

        [Obsolete("Please only use MatchesMultiTextFilter() as this is a better method")]
        public bool MatchesFilterText(string text)
        {
            // Matches the whole filter text as one substring, and null or empty text passes;
            // MatchesMultiTextFilter does neither.
            return string.IsNullOrEmpty(text) ||
                   string.IsNullOrEmpty(this.FilterText) ||
                   text.ToLower().Contains(this.FilterText.ToLower());
        }

        protected virtual void SelectedItemChanged(TInterface oldItem, TInterface newItem)
        {
        }

        /// <summary>
        /// The default accepts every item. Subclasses override this to decide visibility, typically
        /// by applying MatchesMultiTextFilter to the item's text.
        /// </summary>
        protected virtual bool ItemFilterOk(TInterface item)
        {
            return true;
        }

        protected virtual void AfterUpdateItems()
        {
        }

        /// <summary>
        /// A null id clears the selection and counts as success; an id not found leaves the
        /// selection unchanged and returns false.
        /// </summary>
        public bool SetSelectedItemById(int? id)
        {
            // Clearing through the setter still raises the change hook and the Changed event when
            // something was selected.
            if (id == null)
            {
                this.SelectedItem = default(TInterface);
                return true;
            }

            // Only visible rows are searched, so an item hidden by the filter or an exclusion
            // cannot be selected this way.
            foreach (var item in this.Items)
            {
                if (id == item.Id)
                {
                    this.SelectedItem = item;
                    return true;
                }
            }

            return false;
        }

        #endregion - Filter -

        private void OnChanged(BusinessObjectEventArgs<TInterface> e)
        {
            // Invoked only from the SelectedItem setter, after SelectedItemChanged.
            this.Changed?.Invoke(this, e);
        }

        /// <summary>
        /// Sets the field only, bypassing change events, notifications and command requery.
        /// </summary>
        protected void ForceSelectedItem(TInterface item)
        {
            // Because SelectedItem is not notified, IsRecordSelected and bound views keep their
            // old values until the next normal set or a SelectedItem notification.
            this._selectedItem = item;
        }

        public bool IsFilterPresent
        {
            get
            {
                return this._isFilterPresent;
            }

            // The only writer in this class is the FilterText setter.
            protected set
            {
                this._isFilterPresent = value;
                this.OnPropertyChanged("IsFilterPresent");
            }
        }
    }
}
