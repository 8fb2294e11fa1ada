namespace Ixledor.Common.Wpf.Lib.ViewModels.Base {
    #region Using Directives

    using System;
    using System.Threading.Tasks;
    using System.Transactions;
    using System.Windows.Input;

    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.BusinessObjects.EventArguments;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.Managers;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Enums.Mediator;
    using Ixledor.Common.Lib.Infrastructure.Logging;
    using Ixledor.Common.Wpf.Interfaces.ViewModels;
    using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
    using Ixledor.Common.Wpf.Lib.Commands;

    #endregion

    /// <summary>
    /// 
    /// The base data list input view model.
    /// 
    /// </summary>
    /// <typeparam name="TInputViewModel">
    /// </typeparam>
    /// <typeparam name="TListViewModel">
    /// </typeparam>
    /// <typeparam name="TInterface">
    /// </typeparam>
    /// <typeparam name="TManagerInterface">
    /// </typeparam>
    public abstract class
        BaseDataListInputViewModel<TInputViewModel, TListViewModel, TInterface, TManagerInterface>
        : BaseCommonItemListInputViewModel<TInputViewModel, TInterface, TManagerInterface>, 
          IPagingViewModel, 
          IBaseDataListInputViewModel
        where TInputViewModel : BaseDataItemInputViewModel<TInterface, TManagerInterface>
        where TListViewModel : BaseDataListViewModel<TInterface, TManagerInterface>
        where TInterface : class, ICommonBusinessObject
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> {
        #region Fields

        /// <summary>
        /// The _list view model.
        /// </summary>
        private TListViewModel _listViewModel;

        /// <summary>
        /// The _record id.
        /// </summary>
        private int? _recordId;

        /// <summary>
        /// The _selected page.
        /// </summary>
        private int _selectedPage;

        /// <summary>
        /// The _paging start record.
        /// </summary>
        private int _pagingStartRecord;

        /// <summary>
        /// The _paging end record.
        /// </summary>
        private int _pagingEndRecord;

        /// <summary>
        /// The _paging total record.
        /// </summary>
        private int _pagingTotalRecord;

        /// <summary>
        /// The _show filter panel command.
        /// </summary>
        private ICommand _showFilterPanelCommand;

        /// <summary>
        /// The _show sort panel command.
        /// </summary>
        private ICommand _showSortPanelCommand;

        /// <summary>
        /// The _is filter panel visible.
        /// </summary>
        private bool _isFilterPanelVisible;

        /// <summary>
        /// The _is sort panel visible.
        /// </summary>
        private bool _isSortPanelVisible;

        /// <summary>
        /// The _is sort filter open.
        /// </summary>
        private bool _isSortFilterOpen;

        /// <summary>
        /// The _filter sort content view model.
        /// </summary>
        private object _filterSortContentViewModel;

        /// <summary>
        /// The _is add available.
        /// </summary>
        private bool _isAddAvailable = true;

        /// <summary>
        /// The _is modify available.
        /// </summary>
        private bool _isModifyAvailable = true;

        /// <summary>
        /// The _hide paging.
        /// </summary>
        private bool _hidePaging;

        /// <summary>
        /// The _record id to update.
        /// </summary>
        private int? _recordIdToUpdate;

        /// <summary>
        /// The _selected after load record id.
        /// </summary>
        private int? _selectedAfterLoadRecordId;

        /// <summary>
        /// The _pager action command.
        /// </summary>
        private ICommand _pagerActionCommand;

        /// <summary>
        /// The _current page.
        /// </summary>
        private int _currentPage;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="manager">
        /// The manager.
        /// </param>
        /// <param name="operationMode">
        /// The operation mode.
        /// </param>
        /// <param name="displayMode">
        /// The display mode.
        /// </param>
        /// <param name="tableId">
        /// The table Id
        /// </param>
        protected BaseDataListInputViewModel(
            TManagerInterface manager,
            DataItemOperationMode operationMode,
            ItemDisplayMode displayMode = ItemDisplayMode.EditOnly, 
            int tableId = 0) : base(manager, operationMode, displayMode) {
            // Defaults for deletion and archiving: records are fully deleted, and archived records
            // are removed from the list.
            DeleteRecordOperationType = DeleteRecordOperationType.DeleteRecord;
            TableId = tableId;
            RemoveFromListOnArchive = true;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the show filter panel command.
        /// </summary>
        public ICommand ShowFilterPanelCommand {
            get {
                return _showFilterPanelCommand
                       ?? (_showFilterPanelCommand = new RelayCommand(ShowFilterPanelAction, CanShowFilterPanelAction));
            }
        }

        /// <summary>
        /// Gets the show sort panel command.
        /// </summary>
        public ICommand ShowSortPanelCommand {
            get {
                return _showSortPanelCommand
                       ?? (_showSortPanelCommand = new RelayCommand(ShowSortPanelAction, CanShowSortPanelAction));
            }
        }

        /// <summary>
        /// Gets the pager action command.
        /// </summary>
        public ICommand PagerActionCommand {
            get { return _pagerActionCommand ?? (_pagerActionCommand = new RelayCommand(PagerAction)); }
            set { _pagerActionCommand = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the position at which a newly added record is inserted into the list.
        /// </summary>
        protected NewRecordInsertPosition NewRecordInsertPosition { get; set; } = NewRecordInsertPosition.Beginning;

        #endregion

        #region Methods

        /// <summary>
        /// Creates the list view model.
        /// </summary>
        /// <returns>
        /// The list view model.
        /// </returns>
        protected abstract TListViewModel GetListViewModel();

        /// <summary>
        /// The can show sort panel action.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanShowSortPanelAction(object obj) {
            return true;
        }

        /// <summary>
        /// The can show filter panel action.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool CanShowFilterPanelAction(object obj) {
            return true;
        }

        /// <summary>
        /// The show filter panel action.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        protected virtual void ShowFilterPanelAction(object obj) {
            // The visibility flag toggles before the content check. A second press on the open
            // filter panel clears the content and returns, while pressing it while the sort panel
            // is open swaps the content and hides the sort flag.
            IsFilterPanelVisible = !IsFilterPanelVisible;

            if (Equals(FilterSortContentViewModel, FilterViewModel)) {
                FilterSortContentViewModel = null;
                return;
            }

            // OnShowFilter runs before the filter content is assigned, so overrides can prepare
            // FilterViewModel before it is bound.
            OnShowFilter();
            FilterSortContentViewModel = FilterViewModel;
            IsSortPanelVisible = false;
        }

        /// <summary>
        /// The show sort panel action.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void ShowSortPanelAction(object obj) {
            // This mirrors the filter toggle: a second press closes the panel, otherwise the sort
            // content replaces the filter content and the filter flag is cleared.
            IsSortPanelVisible = !IsSortPanelVisible;

            if (Equals(FilterSortContentViewModel, SortViewModel)) {
                FilterSortContentViewModel = null;
                return;
            }

            FilterSortContentViewModel = SortViewModel;
            IsFilterPanelVisible = false;
        }

        /// <summary>
        /// The pager action.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void PagerAction(object obj) {
            // Only a RecordActionMessageType of AfterLoaded triggers the re-apply; any other
            // parameter, including null, is ignored.
            if (!(obj is RecordActionMessageType)) {
                return;
            }

            var message = ((RecordActionMessageType)obj);
            if (message != RecordActionMessageType.AfterLoaded) {
                return;
            }

            // Re-applies the current page after a load. The field is set to -1 first because the
            // SelectedPage setter ignores an unchanged value; this recomputes the start and end
            // records and raises OnPageChanged for the same page.
            _currentPage = SelectedPage;
            _selectedPage = -1;
            SelectedPage = _currentPage;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The after data actioned.
        /// </summary>
        public event EventHandler<BusinessObjectEventArgs<TInterface>> AfterDataActioned;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether hide paging.
        /// </summary>
        public bool HidePaging {
            get {
                return _hidePaging;
            }

            set {
                _hidePaging = value;
                OnPropertyChanged("HasPaging");
            }
        }

        /// <summary>
        /// Gets or sets the sort view model.
        /// </summary>
        public object SortViewModel { get; set; }

        /// <summary>
        /// Gets or sets the filter view model.
        /// </summary>
        public object FilterViewModel { get; set; }

        /// <summary>
        /// Gets or sets the filter sort content view model.
        /// </summary>
        public object FilterSortContentViewModel {
            get {
                return _filterSortContentViewModel;
            }

            set {
                // The open flag follows from the content: any non-null panel content means open,
                // so callers never set IsSortFilterOpen separately.
                IsSortFilterOpen = value != null;
                _filterSortContentViewModel = value;
                OnPropertyChanged("FilterSortContentViewModel");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is filter panel visible.
        /// </summary>
        public bool IsFilterPanelVisible {
            get {
                return _isFilterPanelVisible;
            }

            set {
                _isFilterPanelVisible = value;
                OnPropertyChanged("IsFilterPanelVisible");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is sort panel visible.
        /// </summary>
        public bool IsSortPanelVisible {
            get {
                return _isSortPanelVisible;
            }

            set {
                _isSortPanelVisible = value;
                OnPropertyChanged("IsSortPanelVisible");
            }
        }

        #endregion

        #region Public Events

        public event EventHandler EditComplete;

        /// <summary>
        /// The items updated.
        /// </summary>
        public event EventHandler ItemsUpdated;

        /// <summary>
        /// The items changed.
        /// </summary>
        public event EventHandler<TInterface> ItemsChanged;

        /// <summary>
        /// The after data loaded.
        /// </summary>
        public event EventHandler AfterDataLoaded;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        public int? RecordId {
            get {
                return _recordId;
            }

            set {
                var current = _recordId;
                // An unchanged id is ignored unless IsReloadRequired is set, which forces
                // RecordIdChanged to run again for the same id. The flag is cleared after each
                // applied change, so it forces only one reload.
                if (current == value && !IsReloadRequired) {
                    return;
                }

                _recordId = value;
                RecordIdChanged(_recordId);
                IsReloadRequired = false;
            }
        }

        /// <summary>
        /// Gets the table id.
        /// </summary>
        public int TableId { get; }

        /// <summary>
        /// Gets a value indicating whether is loaded.
        /// </summary>
        public bool IsLoaded => Manager?.IsLoaded ?? false;

        /// <summary>
        /// Gets the list view model.
        /// </summary>
        public TListViewModel ListViewModel {
            get {
                // The list view model is created lazily on first access and subscribed once. It
                // also becomes CurrentViewModel, so the first read of this property has side
                // effects.
                if (_listViewModel != null) {
                    return _listViewModel;
                }

                _listViewModel = GetListViewModel();
                _listViewModel.Changed += OnItemChanged;
                CurrentViewModel = _listViewModel;
                return _listViewModel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is current record deleted.
        /// </summary>
        public bool IsCurrentRecordArchivedOrDeleted {
            get {
                // Any status above Active counts as archived or deleted. With no list or no
                // selection the status is taken as Active, so this is false.
                return (ListViewModel?.SelectedItem?.RecordStatus ?? RecordStatus.Active) > RecordStatus.Active;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is add available.
        /// </summary>
        public bool IsAddAvailable {
            get {
                return _isAddAvailable;
            }

            set {
                _isAddAvailable = value;
                OnPropertyChanged("IsAddAvailable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is modify available.
        /// </summary>
        public bool IsModifyAvailable {
            get {
                return _isModifyAvailable;
            }

            set {
                _isModifyAvailable = value;
                OnPropertyChanged("IsModifyAvailable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether does mark for delete require auditing.
        /// </summary>
        public bool DoesMarkForDeleteRequireAuditing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether does archive require auditing.
        /// </summary>
        public bool DoesArchiveRequireAuditing { get; set; }

        /// <summary>
        /// Gets or sets the paging start record.
        /// </summary>
        public int PagingStartRecord {
            get {
                return _pagingStartRecord;
            }

            set {
                _pagingStartRecord = value;
                OnPropertyChanged("PagingStartRecord");
            }
        }

        /// <summary>
        /// Gets or sets the paging end record.
        /// </summary>
        public int PagingEndRecord {
            get {
                return _pagingEndRecord;
            }

            set {
                _pagingEndRecord = value;
                OnPropertyChanged("PagingEndRecord");
            }
        }

        /// <summary>
        /// Gets the paging load to record.  THis is effectively the start record plus the page size so the datamanager
        /// can load enough records for the next page otherwise paging on the UI will be stuck.
        /// </summary>
        public int PagingLoadEndRecord {
            get {
                // Always PageSize records beyond the start, with no clamp to the total, so the
                // manager loads a full page even where PagingEndRecord has been clamped; with size
                // 25 and start 51 this is 75.
                return PagingStartRecord + PageSize - 1;
            }
        }

        /// <summary>
        /// Gets or sets the selected page.
        /// </summary>
        public int SelectedPage {
            get {
                return _selectedPage;
            }

            set {
                // Page numbers are 1-based; zero, negatives and the current page are ignored, so
                // nothing reloads unless the number actually changes. ResetPageNumber and
                // PagerAction set the field to -1 to force the same page to be applied again.
                if (value == _selectedPage || value < 1) {
                    return;
                }

                _selectedPage = value;
                OnPropertyChanged("SelectedPage");

                            // Page N covers records (N-1)*PageSize+1 onward; with PageSize 25,
                            // page 3 starts at record 51 and nominally ends at 75.
                            PagingStartRecord = ((_selectedPage - 1) * PageSize) + 1;
            var endRecord = PagingStartRecord + PageSize - 1;
            // The end is clamped to the total only once a total is known; while PagingTotalRecord
            // is still zero the unclamped end is kept, so a last page of 60 records with size 25
            // shows 51 to 60.
            if (PagingTotalRecord > 0 && endRecord > PagingTotalRecord) {
                endRecord = PagingTotalRecord;
            }
            
            PagingEndRecord = endRecord;
            ListViewModel.ResetScrollPosition();
            OnPageChanged();
            }
        }

        /// <summary>
        /// Gets or sets the page size.
        /// </summary>
        public int PageSize { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether has paging.
        /// </summary>
        public bool HasPaging {
            get {
                // Paging shows only when there are more records than fit on one page: 26 records
                // with size 25 shows it, 25 does not. HidePaging overrides this.
                return !HidePaging && PagingTotalRecord > PageSize;
            }
        }

        /// <summary>
        /// Gets or sets the paging total record.
        /// </summary>
        public int PagingTotalRecord {
            get {
                return _pagingTotalRecord;
            }

            set {
                _pagingTotalRecord = value;
                OnPropertyChanged("HasPaging");
                OnPropertyChanged("PagingTotalRecord");
                CheckLoadedPageTotal();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is sort filter open.
        /// </summary>
        public bool IsSortFilterOpen {
            get {
                return _isSortFilterOpen;
            }

            set {
                _isSortFilterOpen = value;
                // Only a change notice for HasPaging is raised here, not for IsSortFilterOpen
                // itself, so bindings that depend on paging re-evaluate when a panel opens or
                // closes.
                OnPropertyChanged("HasPaging");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is reload required.
        /// </summary>
        public bool IsReloadRequired { get; set; }

        /// <summary>
        /// Gets the selected record id.
        /// </summary>
        public int? SelectedRecordId {
            get {
                return ListViewModel?.SelectedItem?.Id;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// The data loaded.
        /// </summary>
        public event EventHandler DataLoaded;

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether is loading async.
        /// </summary>
        protected bool IsLoadingAsync { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether remove from list on archive.
        /// </summary>
        protected bool RemoveFromListOnArchive { get; set; }

        /// <summary>
        /// Gets or sets the delete record operation type.
        /// </summary>
        protected DeleteRecordOperationType DeleteRecordOperationType { get; set; }

        /// <summary>
        /// Gets the current user id.
        /// </summary>
        protected int CurrentUserId {
            get {
                return Ixledor.Common.BusinessObjects.StaticUserProxy.UserProxy.User.Id;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is full refresh after edit.
        /// </summary>
        protected bool IsFullRefreshAfterEdit { private get; set; }

        /// <summary>
        /// Gets or sets the initial record id.
        /// </summary>
        protected int? InitialRecordId { get; set; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Sets the records on the lookup to sweept the full data with current filters
        /// </summary>
        public void ReloadFromManager() {
            ListViewModel.ReloadFromManager(true);
        }

        /// <summary>
        /// The update record by id.
        /// </summary>
        /// <param name="id">
        /// The id.
        /// </param>
        public virtual void UpdateRecordById(int id) {
            // If data is not loaded yet or a load is running, the id is kept and applied by
            // AfterLoad once the load ends. Only the latest id is kept.
            if (IsLoaded && !IsLoading) {
                RaiseUpdateOnRecordId(id);
            } else {
                _recordIdToUpdate = id;
            }
        }

        /// <summary>
        /// The mark as loaded.
        /// </summary>
        /// <param name="recordId">
        /// The id.
        /// </param>
        public void MarkAsLoaded(int recordId) {
            // The backing field is set directly, so the RecordId setter is skipped and
            // RecordIdChanged does not run; no reload is triggered.
            _recordId = recordId;
            Manager.SetAsLoaded();
            ListViewModel.IsLoaded = true;
            OnPropertyChanged("IsLoaded");
        }

        /// <summary>
        /// Updates a specified record without requerying the datasource.
        /// </summary>
        /// <param name="record">
        /// The record.
        /// </param>
        public virtual void UpdateRecord(TInterface record) {
            // Subclasses that support in-place updates must override this; the base method always
            // throws.
            throw new Exception("BaseDataListInputViewModel.UpdateRecord() needs to be overridden");
        }

        /// <summary>
        /// Sets the current record to the specified id.
        /// </summary>
        /// <param name="recordId">
        /// The record Id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool SetOnRecordById(int recordId) {
            // Selecting explicitly clears any pending initial record, so a later
            // SetOnInitialRecordId cannot move the selection away again.
            InitialRecordId = null;
            return ListViewModel.SetSelectedItemById(recordId);
        }

        /// <summary>
        /// The set on initial record id.
        /// </summary>
        public void SetOnInitialRecordId() {
            // A null or non-positive id selects nothing. In both cases the pending id is cleared,
            // so it is applied at most once.
            if (InitialRecordId > 0) {
                SetOnRecordById(InitialRecordId.Value);
            }

            InitialRecordId = null;
        }

        /// <summary>
        /// The set record id.
        /// </summary>
        /// <param name="masterRecordId">
        /// The master record id.
        /// </param>
        /// <param name="goToRecordId">
        /// The go to record id.
        /// </param>
        public void SetRecordId(int masterRecordId, int? goToRecordId) {
            // The go-to record is stored before RecordId is assigned, so RecordIdChanged and any
            // load it starts can read InitialRecordId.
            InitialRecordId = goToRecordId;
            RecordId = masterRecordId;
        }

        /// <summary>
        /// The clear all.
        /// </summary>
        public void ClearAll() {
            Manager.ClearAllLists();
            ReloadFromManager();
            ListViewModel.UpdateItems();
            OnClearAll();
        }

        /// <summary>
        /// Preselect a record on the next load
        /// </summary>
        /// <param name="recordId">The record id to select</param>
        public void SetAfterLoadRecordId(int recordId) {
            _selectedAfterLoadRecordId = recordId;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the update on record id.
        /// </summary>
        /// <param name="recordId">
        /// The record id.
        /// </param>
        protected virtual void RaiseUpdateOnRecordId(int recordId) {
            // The pending id is cleared first so that AfterLoad cannot apply it again. If the
            // record is neither in the list nor loadable through LoadItemById, the update is
            // dropped.
            _recordIdToUpdate = null;

            if (!ListViewModel.SetSelectedItemById(recordId) && !LoadItemById(recordId)) {
                return;
            }

            // Selection is repeated after a possible LoadItemById call, since the first attempt
            // failed whenever the record had to be loaded.
            ListViewModel.SetSelectedItemById(recordId);

            if (!UpdateCommand.CanExecute(null)) {
                return;
            }

            UpdateCommand.Execute(null);
        }

        /// <summary>
        /// The refresh edit state.
        /// </summary>
        protected override void RefreshEditState() {
            // The list is active only while no input form is open, and edit mode is always the
            // opposite of that.
            ListViewModel.IsActive = InputViewModel == null;
            InEditMode = !ListViewModel.IsActive;
        }

        /// <summary>
        /// The on actioned.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        protected override void OnActioned(object sender, BusinessObjectEventArgs<TInterface> args) {
            // Manager events may arrive off the UI thread, and list and selection updates must run
            // on it.
            DispatcherHelper.CheckInvokeOnUi(() => { PerformActioned(args); });
        }

        /// <summary>
        /// The perform actioned.
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        private void PerformActioned(BusinessObjectEventArgs<TInterface> args) {
            switch (args.Action) {
                case BusinessObjectEvent.AddRecord:
                    // A newly added record is inserted at index 0 by default, at -1 for End, or at
                    // the index returned by GetNewInsertIndex for Sorted; the base
                    // GetNewInsertIndex also returns -1. The new record is then selected.
                    if (Manager.LastCommittedItem != null) {
                        BeforeInsertToList(Manager.LastCommittedItem);
                        var index = 0;
                        switch (NewRecordInsertPosition) {
                            case NewRecordInsertPosition.Sorted:
                                index = GetNewInsertIndex(Manager.LastCommittedItem);
                                break;

                            case NewRecordInsertPosition.End:
                                index = -1;
                                break;
                        }

                        ListViewModel.AddItem(Manager.LastCommittedItem, index);
                        ListViewModel.SelectedItem = Manager.LastCommittedItem;
                    }

                    break;
                case BusinessObjectEvent.DeleteRecord:
                case BusinessObjectEvent.DeleteRecordFromList:
                    // Removes whatever is selected when the event is handled, not the record named
                    // in the event arguments, and then clears the selection.
                    ListViewModel.RemoveItem(_listViewModel.SelectedItem);
                    ListViewModel.SelectedItem = null;
                    break;
                case BusinessObjectEvent.TransactionCommitted:
                    BeforeUpdateInList(Manager.LastCommittedItem);
                    ListViewModel.RefreshSelectedItem();
                    break;
            }

            // The input view model is captured before CloseInput, which can set it to null, so
            // AfterActioned still receives the form that produced the action.
            var lastViewModel = InputViewModel;
            CloseInput();
            OnItemsChanged(ListViewModel.SelectedItem);
            AfterActioned(args, lastViewModel);
            RefreshEditState();
            // Follow-up events and the optional full refresh are skipped for NoAction.
            if (args.Action != BusinessObjectEvent.NoAction) {
                if (IsFullRefreshAfterEdit) {
                    ListViewModel.UpdateItems();
                    OnEditComplete();
                }

                OnAfterDataActioned(args);
                OnItemsUpdated();
            }
        }

        /// <summary>
        /// Gets the new insert index.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        protected virtual int GetNewInsertIndex(TInterface item) {
            return -1;
        }

        /// <summary>
        /// The close input.
        /// </summary>
        private void CloseInput() {
            // In EditOnly mode the form is closed and unsubscribed. Otherwise it stays open and
            // switches to browsing the current selection, which assumes InputViewModel is not
            // null.
            if (ItemDisplayMode == ItemDisplayMode.EditOnly) {
                if (InputViewModel != null) {
                    InputViewModel.Actioned -= OnActioned;
                }

                InputViewModel = null;
            } else {
                InputViewModel.SetBrowseItem(ListViewModel.SelectedItem);
            }

            InEditMode = false;

            // Pending manager changes are discarded only inside a workspace and when not in Browse
            // mode.
            if (Workspace != null && OperationMode != DataItemOperationMode.Browse) {
                Manager.CancelAll();
            }
        }

        /// <summary>
        /// The on items updated.
        /// </summary>
        protected virtual void OnItemsUpdated() {
            ItemsUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The before update in list.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        protected virtual void BeforeUpdateInList(TInterface item) {
        }

        /// <summary>
        /// The before insert to list.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        protected virtual void BeforeInsertToList(TInterface item) {
        }

        /// <summary>
        /// The list changed event.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void OnItemChanged(object sender, BusinessObjectEventArgs<TInterface> e) {
            // The archived-or-deleted flag is re-raised on every list change, because it depends
            // on the selected record's status.
            OnItemsChanged(e.Item);
            OnPropertyChanged("IsCurrentRecordArchivedOrDeleted");
            SelectedItemChanged(e.Item);
        }

        /// <summary>
        /// The selected item changed.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        protected virtual void SelectedItemChanged(TInterface item) {
        }

        /// <summary>
        /// The on edit complete.
        /// </summary>
        protected virtual void OnEditComplete() {
            EditComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The reload data required.
        /// </summary>
        protected virtual void ReloadDataRequired() {
        }

        /// <summary>
        /// The after delete.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        protected virtual void AfterDelete(TInterface item) {
        }

        /// <summary>
        /// The on clear all.
        /// </summary>
        protected virtual void OnClearAll() {
        }

        /// <summary>
        /// The reset page number.
        /// </summary>
        protected void ResetPageNumber() {
            // Setting the field to -1 makes the next SelectedPage assignment always apply. The
            // total is zeroed without running CheckLoadedPageTotal.
            _selectedPage = -1;
            _pagingStartRecord = 0;
            _pagingTotalRecord = 0;
        }

        /// <summary>
        /// Loads a specific record if not on the list.
        /// </summary>
        /// <param name="id">
        /// The identifier.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool LoadItemById(int id) {
            // Subclasses must override this for RaiseUpdateOnRecordId to reach records that are
            // not in the current page.
            throw new Exception("BaseDataListInputViewModel.LoadItemById() need to be overridden!");
        }

        /// <summary>
        /// The get selected item.
        /// </summary>
        /// <returns>
        /// The <see cref="TInterface"/>.
        /// </returns>
        protected override TInterface GetSelectedItem() {
            return ListViewModel?.SelectedItem;
        }

        /// <summary>
        /// The get items view model.
        /// </summary>
        /// <returns>
        /// The <see cref="T:Ixledor.Common.Wpf.Lib.ViewModels.Base.BaseViewModel"/>.
        /// </returns>
        protected override BaseViewModel GetItemsViewModel() {
            return ListViewModel;
        }

        /// <summary>
        /// The record id changed.
        /// </summary>
        /// <param name="recordId">
        /// The record id.
        /// </param>
        protected virtual void RecordIdChanged(int? recordId) {
        }

        /// <summary>
        /// Runs the record deletion action.
        /// </summary>
        /// <param name="item">
        /// The record to delete.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected bool RunRecordDeletionAction(TInterface item) {
            // Everything below runs in a ReadCommitted transaction that commits only if Complete
            // is reached. Returning early on a cancelled confirmation or a failed delete rolls
            // back the database work, but not the removal from the list.
            var transactionOptions = new TransactionOptions {
                                                                IsolationLevel =
                                                                    IsolationLevel
                                                                    .ReadCommitted
                                                            };
            using (var transaction = new TransactionScope(TransactionScopeOption.Required, transactionOptions)) {
                // The confirmation dialog is shown inside the transaction scope, so the scope
                // stays open while the user answers.
                if (!BeforeRecordDeleteAction(item)) {
                    return false;
                }

                if (!PerformDelete(item)) {
                    return false;
                }

                // The selected list item is removed, not necessarily the item passed in; the two
                // agree when deletion comes from the current selection.
                ListViewModel.RemoveItem(ListViewModel.SelectedItem);
                AfterDelete(item);
                // The event reports MarkForDelete or DeleteRecord according to
                // RecordDeletionMethod. PerformActioned has no case for MarkForDelete, so only its
                // common close and refresh steps run for it.
                OnActioned(
                    this,
                    new BusinessObjectEventArgs<TInterface>(
                        Workspace?.Source,
                        RecordDeletionMethod == DeleteRecordType.MarkForDeletion
                            ? BusinessObjectEvent.MarkForDelete
                            : BusinessObjectEvent.DeleteRecord));
                transaction.Complete();
                return true;
            }
        }

        /// <summary>
        /// Marks the record to be removed later on.
        /// </summary>
        /// <param name="item">
        /// The item to mark
        /// </param>
        /// <returns>True if successful, false otherwise</returns>
        private bool MarkRecordForDelete(TInterface item) {
            return Manager.MarkItemForDelete(item);
        }

        /// <summary>
        /// The delete record.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool DeleteRecord(TInterface item) {
            return Manager.DeleteItem(item);
        }

        /// <summary>
        /// The action record deletion.
        /// </summary>
        /// <param name="recordId">
        /// The record id.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected override bool ActionRecordDeletion(int recordId) {
            var item = Manager.ItemById(recordId);
            return RunRecordDeletionAction(item);
        }

        /// <summary>
        /// Runs the reset record action.
        /// </summary>
        /// <param name="item">
        /// The record to reset.
        /// </param>
        protected override void RunResetRecordAction(TInterface item) {
            // Records that are already Active are left alone, with no transaction and no list
            // refresh.
            if (item.RecordStatus == RecordStatus.Active) {
                return;
            }

            var transactionOptions = new TransactionOptions {
                                                                IsolationLevel =
                                                                    IsolationLevel
                                                                    .ReadCommitted
                                                            };
            using (var transaction = new TransactionScope(TransactionScopeOption.Required, transactionOptions)) {
                if (!Manager.ResetRecordStatus(item)) {
                    return;
                }

                OnActioned(
                    this,
                    new BusinessObjectEventArgs<TInterface>(
                        Workspace?.Source,
                        BusinessObjectEvent.ResetRecordStatus));
                transaction.Complete();
            }

            // The list is refreshed after the scope is disposed, whether or not the reset
            // succeeded.
            ListViewModel.RefreshItem(item);
        }

        /// <summary>
        /// Runs the archive action.
        /// </summary>
        /// <param name="item">
        /// The record to archive.
        /// </param>
        protected override void RunArchiveAction(TInterface item) {
            var transactionOptions = new TransactionOptions {
                                                    IsolationLevel =
                                                        IsolationLevel
                                                        .ReadCommitted
                                                };
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, transactionOptions)) {
                    if (!BeforeArchiveAction()) {
                        return;
                    }

                    // The list and event updates follow only if the manager archived the record.
                    if (!Manager.MarkItemForArchive(item)) {
                        return;
                    }

                    if (RemoveFromListOnArchive) {
                        ListViewModel.RemoveItem(ListViewModel.SelectedItem);
                    }

                    OnActioned(
                        this,
                        new BusinessObjectEventArgs<TInterface>(
                            Workspace?.Source,
                            BusinessObjectEvent.MarkForArchive));

                    // When the record stays in the list, it is marked Archived locally so that the
                    // list shows its new status without a reload.
                    if (!RemoveFromListOnArchive) {
                        ListViewModel.SelectedItem.RecordStatus = RecordStatus.Archived;
                        ListViewModel.RefreshSelectedItem();
                    }

                    transaction.Complete();
                }
        }

        /// <summary>
        /// The run restore action.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        protected override void RunRestoreAction(TInterface item) {
            var transactionOptions = new TransactionOptions {
                                                                IsolationLevel =
                                                                    IsolationLevel
                                                                    .ReadCommitted
                                                            };
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, transactionOptions)) {
                    if (!BeforeRestoreAction()) {
                        return;
                    }

                    Manager.RestoreItem(item);
                    OnActioned(
                        this,
                        new BusinessObjectEventArgs<TInterface>(
                            Workspace?.Source,
                            BusinessObjectEvent.RestoreRecord));
                    transaction.Complete();
                }
        }

        /// <summary>
        /// Displays an archive confimration message prior to archiving the record
        /// if the message is confirmed, archiving will continue. Otherwise archiving will
        /// be terminated..
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool BeforeArchiveAction() {
            return MessageBoxService.ShowCautionCancelContinueDialog(
                BaseManagementViewModelProperties.CommonConfirmArchiveMessage);
        }

        /// <summary>
        /// Displays a restore confimration message prior to restoring the record
        /// if the message is confirmed, the restore operation will continue. Otherwise the restore
        /// operation will be terminated..
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool BeforeRestoreAction() {
            return MessageBoxService.ShowConfirmationNoYesDialog(
                BaseManagementViewModelProperties.CommonConfirmRestoreMessage);
        }

        /// <summary>
        /// Displays a delete confirmation message prior to deleting the record
        /// if the message is confirmed, the delete operation will continue. Otherwise the delete
        /// operation will be terminated.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool BeforeRecordDeleteAction(TInterface item) {
            return MessageBoxService.ShowWarningCancelContinueDialog(
                BaseManagementViewModelProperties.CommonConfirmDeleteMessage);
        }

        /// <summary>
        /// Runs any logic required after an action has occured on an item directly via a lookup.
        /// </summary>
        /// <param name="args">Event Args containing the origaional actioned item</param>
        protected virtual void AfterActioned(BusinessObjectEventArgs<TInterface> args, TInputViewModel inputViewModel) {
        }

        /// <summary>
        /// Runs any logic required after the items have changed.
        /// </summary>
        /// <param name="item"></param>
        protected virtual void OnItemsChanged(TInterface item) {
            ItemsChanged?.Invoke(this, item);
        }

        /// <summary>
        /// The perform async load.
        /// </summary>
        /// <param name="action">
        /// The action.
        /// </param>
        protected void PerformAsyncLoad(Action action) {
            // Reading ListViewModel creates it on first use, so this check only stops the load if
            // GetListViewModel returned null.
            if (ListViewModel == null) {
                return;
            }

            SetLoading();
            IsLoading = true;
            // The load and everything after it run on a worker thread. AfterLoad, the DataLoaded
            // and AfterDataLoaded handlers and the after-load selection run there too, and only
            // AfterLoadingComplete is marshalled back to the UI.
            Task.Run(
                () => {
                    IsLoadingAsync = true;
                    try {
                        action.Invoke();
                    } catch (Exception ex) {
                        Log.Exception(ex);
                        DispatcherHelper.CheckBeginInvokeOnUI(() => MessageBoxService.ShowErrorDialog(ex.Message));
                    }

                    IsLoadingAsync = false;
                    ListViewModel.ReloadFromManager(true);
                    AfterLoad();
                    SetLoadingComplete();
                    IsLoading = false;
                    OnAfterDataLoaded();

                    // The preselected id is applied after the list has been reloaded from the
                    // manager, and it is consumed whether or not the selection succeeds.
                    if (_selectedAfterLoadRecordId != null) {
                        SetOnRecordById((int)_selectedAfterLoadRecordId);
                    }

                    _selectedAfterLoadRecordId = null;

                    DispatcherHelper.CheckBeginInvokeOnUI(AfterLoadingComplete);
                });
        }

        /// <summary>
        /// The after loading complete.
        /// </summary>
        protected virtual void AfterLoadingComplete() {
        }

        /// <summary>
        /// The on page changed.
        /// </summary>
        protected virtual void OnPageChanged() {
        }

        /// <summary>
        /// The after load.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool AfterLoad() {
            DataLoaded?.Invoke(this, EventArgs.Empty);
            // A deferred UpdateRecordById is applied once loading is done, and the method then
            // returns true to report that it was handled.
            if (_recordIdToUpdate > 0) {
                RaiseUpdateOnRecordId((int)_recordIdToUpdate);
                _recordIdToUpdate = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The reload page.
        /// </summary>
        /// <param name="pageNumber">
        /// The page number.
        /// </param>
        protected void ReloadPage(int pageNumber) {
            // The page fields are reset so the same page number counts as a change in the
            // SelectedPage setter. The backing fields are cleared without change notices.
            ResetPageNumber();
            SelectedPage = pageNumber;
        }

        /// <summary>
        /// Performs the record deletion based upon delete record type.
        /// Either mark the record for delete or delete it.
        /// Return binary success/failure.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        protected virtual bool PerformDelete(TInterface item) {
            // Any deletion method other than the two handled here fails with false, so the
            // transaction rolls back.
            switch (RecordDeletionMethod) {
                case DeleteRecordType.FullDelete:
                    return DeleteRecord(item);
                case DeleteRecordType.MarkForDeletion:
                    return MarkRecordForDelete(item);
            }

            return false;
        }

        /// <summary>
        /// Runs any logic required after an action has occured on an item.
        /// </summary>
        /// <param name="args">Event Args containing the origaional actioned item</param>
        protected virtual void OnAfterDataActioned(BusinessObjectEventArgs<TInterface> args) {
            AfterDataActioned?.Invoke(this, args);
        }

        protected virtual void OnShowFilter() { }

        protected virtual void OnAfterDataLoaded() {
            AfterDataLoaded?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void CheckLoadedPageTotal() {
            // When a reload finds no records and the view was past page 1, it steps back one page,
            // so deleting the last record on page 3 moves the view to page 2. This runs from the
            // PagingTotalRecord setter, so every total update can change the page.
            if (PagingTotalRecord == 0 && _currentPage > 1) {
                SelectedPage = _currentPage - 1;
            }
        }

        #endregion
    }
}
