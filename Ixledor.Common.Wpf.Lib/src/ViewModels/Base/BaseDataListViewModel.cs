/*
 * Shows the records held by a business object manager as a filtered, optionally paged list, rather
 * than a list of items handed in from outside. The constructor passes the manager's items to the
 * base as master items and can fill the list at once. FillItems walks the sequence from
 * OrderItems, keeps items that pass the filter and are not excluded, and trims them to a 1-based
 * window set by FilterPageStartRow and FilterPageEndRow. AddPagedRows later widens that window in
 * place. ReloadFromManager re-reads the manager and restores the selection by id, and ActionRecord
 * applies a new, edited or deleted record to both the manager and the visible list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Enums;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public abstract class BaseDataListViewModel<TInterface, TManagerInterface> : BaseItemListViewModel<TInterface>,
            IBaseDataListViewModel<TInterface>
        where TInterface : class, ICommonBusinessObject where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        private TManagerInterface _manager;

        private DataItemOperationMode _operationModeMode;

        private ICommand _updateCommand;

        private ICommand _addCommand;

        private bool _isReloading;

        private bool _focusSelectedItem;

        private int? _filterPageStartRow;

        private int? _filterPageEndRow;

        protected BaseDataListViewModel(TManagerInterface manager, DataItemOperationMode operationMode = DataItemOperationMode.SaveExcludeValidateOnCommittedOnly, ItemDisplayMode mode = ItemDisplayMode.EditOnly, bool fillItemsImmediately = true)
        {
            this._manager = manager;
            this._operationModeMode = operationMode;
            // This goes through base.ApplyMasterItems because this class's own override always
            // throws.
            base.ApplyMasterItems(manager.Items);
            // With false, Items is not filled here and must be filled by a later call.
            if (fillItemsImmediately)
            {
                this.UpdateItems();
            }
        }

        /// <summary>
        /// When nothing is selected this counts as being on the first record. A selected item
        /// missing from Items (IndexOf -1) is neither first nor last.
        /// </summary>
        public bool IsOnFirstRecord
        {
            get
            {
                return this.SelectedItem == null || this.Items.IndexOf(this.SelectedItem) == 0;
            }
        }

        public bool IsOnLastRecord
        {
            get
            {
                return this.SelectedItem == null || this.Items.IndexOf(this.SelectedItem) == this.Items.Count - 1;
            }
        }

        public DataItemOperationMode OperationModeMode
        {
            get
            {
                return this._operationModeMode;
            }

            // Changing the mode refills the list straight away through UpdateItems.
            set
            {
                this._operationModeMode = value;
                this.UpdateItems();
            }
        }

        public bool FocusSelectedItem
        {
            get
            {
                return this._focusSelectedItem;
            }

            set
            {
                this._focusSelectedItem = value;
                this.OnPropertyChanged("FocusSelectedItem");
            }
        }

        public bool IsReloading
        {
            get
            {
                return this._isReloading;
            }

            set
            {
                this._isReloading = value;
                this.OnPropertyChanged("IsReloading");
            }
        }

        /// <summary>
        /// Counts every manager item that passes the filter and is not excluded, ignoring the page
        /// window. AddPagedRows uses this as the upper bound for FilterPageEndRow.
        /// </summary>
        public int FilteredRecordCount
        {
            get
            {
                var result = 0;
                foreach (var item in this.Manager.Items)
                {
                    if (!this.IsExcluded(item.Id) && this.ItemFilterOk(item))
                    {
                        result++;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// This is an inclusive 1-based position among filtered items, and null means no lower
        /// bound. Setting it only raises PropertyChanged; the list changes on the next FillItems.
        /// </summary>
        public int? FilterPageStartRow
        {
            get
            {
                return this._filterPageStartRow;
            }

            set
            {
                this._filterPageStartRow = value;
                this.OnPropertyChanged("FilterPageStartRow");
            }
        }

        public int? FilterPageEndRow
        {
            get
            {
                return this._filterPageEndRow;
            }

            set
            {
                this._filterPageEndRow = value;
                this.OnPropertyChanged("FilterPageEndRow");
            }
        }

        public bool IsFilteredPaging { get; protected set; }

        public ICommand UpdateCommand
        {
            get
            {
                return this._updateCommand;
            }

            set
            {
                this._updateCommand = value;
                this.OnPropertyChanged("UpdateCommand");
            }
        }

        public ICommand AddCommand
        {
            get
            {
                return this._addCommand;
            }

            set
            {
                this._addCommand = value;
                this.OnPropertyChanged("AddCommand");
            }
        }

        public TManagerInterface Manager
        {
            get
            {
                return this._manager;
            }

            private set
            {
                this._manager = value;
            }
        }

        /// <summary>
        /// Builds a new list from OrderItems, so any order an override gives is kept. Every item
        /// that passes the filter is counted, including ones outside the page window.
        /// </summary>
        public override void FillItems()
        {
            int filterCount = 0;
            var sourceItems = this.OrderItems();

            var items = new List<TInterface>();
            if (sourceItems != null)
            {
                foreach (var item in sourceItems)
                {
                    if (this.ItemFilterOk(item) && !this.IsExcluded(item.Id))
                    {
                        filterCount++;
                        // Example: with start 3 and end 5, passing items 1 and 2 are skipped, 3 to
                        // 5 are added, and 6 onward are skipped. The loop still visits every
                        // source item.
                        if (this.FilterPageStartRow != null && filterCount < this.FilterPageStartRow)
                        {
                            continue;
                        }

                        if (this.FilterPageEndRow != null && filterCount > this.FilterPageEndRow)
                        {
                            continue;
                        }

                        items.Add(item);
                    }
                }
            }

            // Items is replaced with a new collection rather than edited, so bindings see a new
            // instance.
            this.Items = new System.Collections.ObjectModel.ObservableCollection<TInterface>(items);
            this.AfterUpdateItems();
            this.UpdateRecordCount();

            // IsLoaded is only ever set to true here, never back to false.
            if (this.Manager?.IsLoaded == true)
            {
                this.IsLoaded = true;
            }
        }

        public override void ApplyMasterItems(IEnumerable<TInterface> items)
        {
            // Public callers always get this exception; the list's source is changed only through
            // the manager.
            throw new Exception("Cannot apply items at Data level because this is managed by the business object manager");
        }

        public void ReloadFromManager(bool refreshList = true)
        {
            // The whole reload runs through DispatcherHelper.CheckInvokeOnUi, because it clears
            // and refills a collection that the view is bound to.
            DispatcherHelper.CheckInvokeOnUi(
                () =>
                    {
                        // The selection is captured first, because clearing and refilling Items
                        // may drop it.
                        var selectedItem = this.SelectedItem;

                        base.ApplyMasterItems(
                            this.Manager.Items);

                        // With refreshList false, only the master items are updated and the
                        // visible list is left as it is.
                        if (!refreshList)
                        {
                            return;
                        }

                        this.Items.Clear();

                        // When the manager has no item list, FillItems is skipped and Items stays
                        // empty.
                        if (this._manager.Items != null)
                        {
                            this.FillItems();
                        }

                        this.UpdateRecordCount();

                        if (selectedItem != null)
                        {
                            // The selection is restored by Id, since the refilled list may hold
                            // different instances than the captured item.
                            this.SetSelectedItemById(selectedItem.Id);
                        }

                        this.AfterUpdateItems();
                    });
        }

        /// <summary>
        /// Returns true only when it actually selected the single record. It returns false if the
        /// record count is not 1, or if something is already selected and skipIfSet is true.
        /// </summary>
        public bool SetFirstItemIfOnlyOne(bool skipIfSet = true)
        {
            if (this.RecordCount != 1)
            {
                return false;
            }

            if (skipIfSet && this.SelectedItem != null)
            {
                return false;
            }

            this.SelectedItem = this.Items[0];
            return true;
        }

        public void ActionRecord(RecordActionMessageType action, TInterface item)
        {
            // Delete only needs the id, so newItem stays default in that case.
            TInterface newItem = default(TInterface);
            if (action != RecordActionMessageType.Delete)
            {
                // New and Edit hand the manager and the list the result of Clone(true), not the
                // caller's instance.
                newItem = item.Clone(true);
            }

            switch (action)
            {
                case RecordActionMessageType.New:
                    this._manager.AddItem(newItem);
                    // After an add, the whole list is refilled, so the new item only appears if it
                    // passes the filter and falls inside the page window.
                    this.UpdateItems();
                    break;

                case RecordActionMessageType.Edit:
                    this._manager.SynchroniseItem(newItem);
                    this.ReplaceItem(newItem);
                    break;

                case RecordActionMessageType.Delete:
                    this._manager.RemoveItemById(item.Id);
                    this.RemoveItemById(item.Id);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike MoveNext, this does nothing when there is no selection, and it stays put on the
        /// last record.
        /// </summary>
        public void SelectNextItem()
        {
            if (this.SelectedItem == null)
            {
                return;
            }

            var selectedIndex = this.Items.IndexOf(this.SelectedItem) + 1;
            if (selectedIndex > this.RecordCount - 1)
            {
                return;
            }

            this.SelectedItem = this.Items[selectedIndex];
        }

        /// <summary>
        /// Appends up to newRows further filtered items after the last shown row without rebuilding
        /// the list. It does nothing when paging has no end row.
        /// </summary>
        public void AddPagedRows(int newRows)
        {
            if (this.FilterPageEndRow == null)
            {
                return;
            }

            var filterCount = this.FilteredRecordCount;

            // Example: with FilterPageEndRow 10, newRows 5 and 12 filtered items, newRows is
            // clipped to 2.
            if (this.FilterPageEndRow + newRows > filterCount)
            {
                newRows = filterCount - this.FilterPageEndRow.Value;
            }

            if (newRows <= 0)
            {
                return;
            }

            var sourceItems = this.OrderItems();

            // The last shown row is located in the freshly ordered source, so OrderItems must
            // return a consistent order between calls.
            var lastRow = this.Items[this.RecordCount - 1];
            var lastRowIndex = sourceItems.IndexOf(lastRow);
            for (int i = lastRowIndex + 1; i < sourceItems.Count; i++)
            {
                var item = sourceItems[i];
                if (this.ItemFilterOk(item) && !this.IsExcluded(item.Id))
                {
                    this.Items.Add(item);
                    // The field is updated directly, so PropertyChanged for FilterPageEndRow is
                    // raised only once, after the loop.
                    this._filterPageEndRow = this._filterPageEndRow + 1;
                    newRows--;
                    // The check comes after the decrement, so the loop stops once the requested
                    // count has been added.
                    if (newRows <= 0)
                    {
                        break;
                    }

                    // This also stops once the window reaches the total filtered count, even if
                    // fewer rows than requested were added.
                    if (this._filterPageEndRow >= filterCount)
                    {
                        break;
                    }
                }
            }

            this.OnPropertyChanged("FilterPageEndRow");
        }

        /// <summary>
        /// Does nothing on the last record or on an empty list; otherwise it selects the following
        /// item in Items.
        /// </summary>
        public void MoveNext()
        {
            if (this.IsOnLastRecord || this.Items.Count == 0)
            {
                return;
            }

            if (this.SelectedItem == null)
            {
                this.SelectedItem = this.Items[0];
                return;
            }

            var selectedIndex = this.Items.IndexOf(this.SelectedItem);

            this.SelectedItem = this.Items[selectedIndex + 1];
        }

        public void MovePrior()
        {
            if (this.IsOnFirstRecord || this.Items.Count == 0)
            {
                return;
            }

            if (this.SelectedItem == null)
            {
                this.SelectedItem = this.Items[0];
                return;
            }

            var selectedIndex = this.Items.IndexOf(this.SelectedItem);

            this.SelectedItem = this.Items[selectedIndex - 1];
        }

        /// <summary>
        /// Override this to sort or otherwise order the rows. FillItems and AddPagedRows both page
        /// over its result. By default it returns the manager's list as is.
        /// </summary>
        protected virtual IList<TInterface> OrderItems()
        {
            return this._manager.Items;
        }
    }
}
