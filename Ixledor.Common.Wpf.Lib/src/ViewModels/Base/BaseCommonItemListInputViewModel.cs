/*
 * Base view model for a screen that lists business objects and edits one at a time through an
 * input view model, with commands for add, update, delete, archive, restore, reset, go-to-record,
 * unassigned users, reload and a custom action. Each command's CanExecute combines a
 * PermissionLevel threshold, edit or loading state and, for most, a selected item with an
 * overridable RequestCan hook, and its Execute forwards to a virtual or abstract operation that
 * subclasses supply. Add and update get an IWorkspace, either passed in as the command parameter
 * or created by the manager, store it in Workspace, then create the input view model on first use
 * and load the workspace into it. Assigning InputViewModel wires its Actioned event to OnActioned.
 * When nobody listens to ExternalInputViewModelChanged and the display mode isn't ExternalInput,
 * the same assignment swaps CurrentViewModel between the editor and the items view. After each
 * reload a 10-second timer keeps ReloadCommand disabled.
 */
using System;
using System.Windows.Input;
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// TInputViewModel is the editor for one item, TInterface the business object type, and
    /// TManagerInterface the manager that creates insert and modification workspaces for TInterface
    /// items.
    /// </summary>
    public abstract class BaseCommonItemListInputViewModel<TInputViewModel, TInterface, TManagerInterface> : WindowViewModel, IBaseCommonItemListInputViewModel<TInterface>
        where TInputViewModel : BaseDataItemInputViewModel<TInterface, TManagerInterface>
        where TInterface : class, ICommonBusinessObject
        where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        /// <summary>
        /// The bool for <see cref="InEditMode"/>.
        /// </summary>
        private bool _inEditMode;

        /// <summary>
        /// The input view model for <see cref="InputViewModel"/>.
        /// </summary>
        private TInputViewModel _inputViewModel;

        /// <summary>
        /// The view model for <see cref="CurrentViewModel"/>.
        /// </summary>
        private BaseViewModel _currentViewModel;

        /// <summary>
        /// The backing field for <see cref="AddCommand"/>
        /// </summary>
        private ICommand _addCommand;

        /// <summary>
        /// The backing field for <see cref="UpdateCommand"/>
        /// </summary>
        private ICommand _updateCommand;

        /// <summary>
        /// The backing field for <see cref="DeleteCommand"/>
        /// </summary>
        private ICommand _deleteCommand;

        /// <summary>
        /// The backing field for <see cref="ResetRecordStatusCommand"/>
        /// </summary>
        private ICommand _resetRecordStatusCommand;

        /// <summary>
        /// The backing field for <see cref="ArchiveCommand"/>
        /// </summary>
        private ICommand _archiveCommand;

        /// <summary>
        /// The backing field for <see cref="RestoreCommand"/>
        /// </summary>
        private ICommand _restoreCommand;

        /// <summary>
        /// The backing field for <see cref="ReloadCommand"/>
        /// </summary>
        private ICommand _reloadCommand;

        /// <summary>
        /// The backing field for <see cref="GoToRecordCommand"/>
        /// </summary>
        private ICommand _goToRecordCommand;

        /// <summary>
        /// The backing field for <see cref="ActionCommand"/>
        /// </summary>
        private ICommand _actionCommand;

        /// <summary>
        /// The timer that blocks <see cref="ReloadCommand"/> after a reload.
        /// </summary>
        private System.Timers.Timer _reloadTimer;

        /// <summary>
        /// The backing property for <see cref="IsArchiveAvailable"/>
        /// </summary>
        private bool _isArchiveAvailable;

        /// <summary>
        /// The backing property for <see cref="IsDeleteAvailable"/>
        /// </summary>
        private bool _isDeleteAvailable;

        /// <summary>
        /// Starts true so Add and Update are not blocked until something sets IsInputAllowed to
        /// false.
        /// </summary>
        private bool _isInputAllowed = true;

        /// <summary>
        /// The backing property for <see cref="IsLoading"/>.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// The backing field for <see cref="UnassignedUsersCommand"/>
        /// </summary>
        private ICommand _unassignedUsersCommand;

        /// <summary>
        /// Starts at FullAccess with full deletion and delete marked available, so every permission
        /// threshold passes until PermissionLevel is lowered; IsArchiveAvailable stays false and
        /// the display mode defaults to EditOnly.
        /// </summary>
        protected BaseCommonItemListInputViewModel(TManagerInterface manager, DataItemOperationMode operationMode, ItemDisplayMode displayMode = ItemDisplayMode.EditOnly)
        {
            this.RecordDeletionMethod = DeleteRecordType.FullDelete;
            this.PermissionLevel = UserPermissionLevel.FullAccess;
            this.ItemDisplayMode = displayMode;
            this.OperationMode = operationMode;
            this.Manager = manager;
            this._isDeleteAvailable = true;
        }

        /// <summary>
        /// All permission checks in this class compare with &gt;=, so they rely on the declaration
        /// order of UserPermissionLevel: a level grants every capability whose threshold sits at or
        /// below it.
        /// </summary>
        public UserPermissionLevel PermissionLevel { get; set; }

        public bool CanModifyRecord
        {
            get { return this.PermissionLevel >= UserPermissionLevel.MustModify; }
        }

        public bool CanAddRecord
        {
            get { return this.PermissionLevel >= UserPermissionLevel.Add; }
        }

        /// <summary>
        /// Unlike the other CanXRecord properties this also needs IsArchiveAvailable, which is
        /// false until set, so it is false by default even at FullAccess.
        /// </summary>
        public bool CanArchiveRecord
        {
            get { return this.PermissionLevel >= UserPermissionLevel.Archive && this.IsArchiveAvailable; }
        }

        /// <summary>
        /// Needs only the Delete level, whereas CanDelete, the DeleteCommand predicate, requires
        /// FullAccess.
        /// </summary>
        public bool CanDeleteRecord
        {
            get { return this.PermissionLevel >= UserPermissionLevel.Delete; }
        }

        /// <summary>
        /// Stays false unless a subclass sets it, and while false ReloadCommand can never execute.
        /// </summary>
        public bool IsReloadAvailable { get; protected set; }
        /// <summary>
        /// Set once in the constructor; InvokeAddItemOperation and InvokeUpdateItemOperation ask it
        /// for new workspaces.
        /// </summary>
        protected TManagerInterface Manager { get; private set; }

        /// <summary>
        /// Event that is raised when the input view model is changed.
        /// </summary>
        public event EventHandler<BaseViewModel> ExternalInputViewModelChanged;

        /// <summary>
        /// Event that is raised when a delete view model is raised.
        /// </summary>
        public event EventHandler<IBaseDeleteRecordViewModel> DeleteViewModelRaised;

        /// <summary>
        /// Event that is raised after an item is deleted.
        /// </summary>
        public event EventHandler<TInterface> AfterDeleteItem;

        /// <summary>
        /// Gets or sets the <see cref="CurrentViewModel"/>
        /// </summary>
        public BaseViewModel CurrentViewModel
        {
            get
            {
                return this._currentViewModel;
            }

            set
            {
                // The hook runs before the field changes, so an override can still read the
                // outgoing view; the after hook runs once bindings have been notified.
                this.BeforeCurrentViewModelChanged(this._currentViewModel, value);
                this._currentViewModel = value;
                this.OnPropertyChanged("CurrentViewModel");
                this.AfterCurrentViewModelChanged(this._currentViewModel);
            }
        }

        public TInputViewModel InputViewModel
        {
            get
            {
                return this._inputViewModel;
            }

            set
            {
                // The previous editor is detached from Actioned only when it is being cleared to
                // null and GetItemsViewModel returns a view to fall back to.
                if (this._inputViewModel != null && value == null && this.GetItemsViewModel() != null)
                {
                    this._inputViewModel.Actioned -= this.OnInternalActioned;
                }

                this._inputViewModel = value;

                if (this._inputViewModel != null)
                {
                    // Removing before adding leaves exactly one subscription when the same
                    // instance is assigned again, so OnActioned is not called twice per event.
                    this._inputViewModel.Actioned -= this.OnInternalActioned;
                    this._inputViewModel.Actioned += this.OnInternalActioned;
                }

                // Bindings are notified first, then the subclass refreshes edit state, then the
                // InputViewModelChanged hook and the external event run, all before the view swap
                // below.
                this.OnPropertyChanged("InputViewModel");
                this.RefreshEditState();
                this.InputViewModelChanged(this._inputViewModel);
                this.OnExternalInputViewModelChanged(this._inputViewModel);

                // In internal mode the base class shows the editor itself: assigning an editor
                // makes it current, and assigning null falls back to the view returned by
                // GetItemsViewModel.
                if (this.ItemDisplayMode != ItemDisplayMode.ExternalInput && this.ExternalInputViewModelChanged == null)
                {
                    this.CurrentViewModel = (BaseViewModel)value ?? this.GetItemsViewModel();
                }
            }
        }

        public bool InEditMode
        {
            get
            {
                return this._inEditMode;
            }

            // Only subclasses change this; while true, Add, Update and Delete are disabled through
            // their CanExecute checks.
            protected set
            {
                this._inEditMode = value;
                this.OnPropertyChanged("InEditMode");
            }
        }

        public bool IsInputAllowed
        {
            get
            {
                return this._isInputAllowed;
            }
            set
            {
                // No PropertyChanged is raised here; CanAdd and CanUpdate read this value, so WPF
                // is asked to re-run CanExecute instead.
                this._isInputAllowed = value;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public bool IsInternalInput
        {
            get
            {
                // True when nothing is subscribed to ExternalInputViewModelChanged, meaning the
                // base class hosts the editor in CurrentViewModel.
                return this.ExternalInputViewModelChanged == null;
            }
        }

        public DeleteRecordType RecordDeletionMethod { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether archiving is available.
        /// </summary>
        public bool IsArchiveAvailable
        {
            get
            {
                return this._isArchiveAvailable;
            }

            set
            {
                this._isArchiveAvailable = value;
                this.OnPropertyChanged("IsArchiveAvailable");
            }
        }

        public bool IsDeleteAvailable
        {
            get
            {
                return this._isDeleteAvailable;
            }

            set
            {
                this._isDeleteAvailable = value;
                this.OnPropertyChanged("IsDeleteAvailable");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system is currently doing stuff.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return this._isLoading;
            }

            set
            {
                // Equal values return early, so repeated sets cause no requery or notification; a
                // change re-runs CanExecute, which matters for Add because CanAdd rejects while
                // loading.
                if (this._isLoading == value)
                {
                    return;
                }

                this._isLoading = value;
                DispatcherHelper.CheckInvokeOnUi(CommandManager.InvalidateRequerySuggested);
                this.OnPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Gets the command to Add
        /// </summary>
        public ICommand AddCommand => this._addCommand ?? (this._addCommand = new RelayCommand(AddAction, CanAdd));

        /// <summary>
        /// Gets the command to update
        /// </summary>
        public ICommand UpdateCommand => this._updateCommand ?? (this._updateCommand = new RelayCommand(this.UpdateAction, CanUpdate));

        /// <summary>
        /// Gets the command to process a delete processing
        /// </summary>
        public ICommand DeleteCommand => this._deleteCommand ?? (this._deleteCommand = new RelayCommand(this.DeleteAction, CanDelete));

        /// <summary>
        /// Gets the command to process a reset status processing
        /// </summary>
        public ICommand ResetRecordStatusCommand => this._resetRecordStatusCommand ?? (this._resetRecordStatusCommand = new RelayCommand(this.ResetRecordStatusAction, CanResetRecordStatus));

        /// <summary>
        /// Gets the command to process an archive processing
        /// </summary>
        public ICommand ArchiveCommand => this._archiveCommand ?? (this._archiveCommand = new RelayCommand(this.ArchiveAction, CanArchive));

        /// <summary>
        /// Gets the command to process a restore processing
        /// </summary>
        public ICommand RestoreCommand => this._restoreCommand ?? (this._restoreCommand = new RelayCommand(this.RestoreAction, CanRestore));

        /// <summary>
        /// Gets the command to process the unassigned users processing
        /// </summary>
        public ICommand UnassignedUsersCommand => this._unassignedUsersCommand ?? (this._unassignedUsersCommand = new RelayCommand(this.UnassignedUsersAction));
        
        /// <summary>
        /// Gets the command to reload data
        /// </summary>
        public ICommand ReloadCommand => this._reloadCommand ?? (this._reloadCommand = new RelayCommand(this.ReloadAction, this.CanReload));

        /// <summary>
        /// Gets the command to go to an item.
        /// </summary>
        public ICommand GoToRecordCommand => this._goToRecordCommand ?? (this._goToRecordCommand = new RelayCommand(this.GoToRecordAction, this.CanGoToRecord));

        /// <summary>
        /// Gets the command to process an action
        /// </summary>
        public ICommand ActionCommand => this._actionCommand ?? (this._actionCommand = new RelayCommand(this.DoAction, this.CanDoAction));
        #region CommandOverrides

        /// <summary>
        /// Does nothing by default and CanDoAction returns false, so ActionCommand stays disabled
        /// until a subclass overrides both.
        /// </summary>
        protected virtual void DoAction(object obj)
        {
        }

        private void AddAction(object obj)
        {
            this.InvokeAddItemOperation(obj);
        }

        private void UpdateAction(object obj)
        {
            this.InvokeUpdateItemOperation(obj);
        }

        private void DeleteAction(object obj)
        {
            // Passes the current selection, which CanDelete has already required to be non-null
            // when WPF honours CanExecute.
            this.RunDeleteAction(this.GetSelectedItem());
        }

        private void ResetRecordStatusAction(object obj)
        {
            this.InvokeResetSelectedRecordOperation();
        }

        private void ArchiveAction(object obj)
        {
            this.InvokeArchiveSelectedRecordOperation();
        }

        private void RestoreAction(object obj)
        {
            this.InvokeRestoreSelectedRecordOperation();
        }

        private void UnassignedUsersAction(object obj)
        {
            this.InvokeUnassignedUserOperation();
        }

        private void ReloadAction(object obj)
        {
            // The reload runs before the timer starts, so if ForceReloadDataAction throws, as its
            // base version does, no timer is created and reload is not blocked.
            this.ForceReloadDataAction();
            this.InitialiseReloadTimer();
        }

        private void GoToRecordAction(object obj)
        {
            this.InvokeGoToRecordOperation();
        }

        private bool CanAdd(object obj)
        {
            // && stops at the first false: the two RequestCanAdd hooks are asked only when input
            // is allowed, no edit is running and the level is at least Add; IsLoading is tested
            // last.
            return this.IsInputAllowed
                && !this.InEditMode
                && this.PermissionLevel >= UserPermissionLevel.Add
                && this.RequestCanAdd()
                && this.RequestCanAdd(obj)
                && !this.IsLoading;
        }

        private bool CanUpdate(object obj)
        {
            return this.GetSelectedItem() != null
                && this.IsInputAllowed
                && !this.InEditMode
                && this.PermissionLevel >= UserPermissionLevel.MustModify
                && this.RequestCanUpdate();
        }

        private bool CanDelete(object obj)
        {
            // Requires FullAccess rather than the Delete level, no edit in progress and a selected
            // item before the RequestCanDelete hook is asked.
            return this.PermissionLevel >= UserPermissionLevel.FullAccess
                && !this.InEditMode
                && this.GetSelectedItem() != null
                && this.RequestCanDelete();
        }

        private bool CanResetRecordStatus(object obj)
        {
            // Reset, archive and restore ignore InEditMode and IsInputAllowed; each needs only its
            // level, a selection and its hook.
            return this.PermissionLevel >= UserPermissionLevel.MustModify
                && this.GetSelectedItem() != null
                && this.RequestCanResetRecordStatus();
        }

        private bool CanArchive(object obj)
        {
            return this.PermissionLevel >= UserPermissionLevel.Archive
                && this.GetSelectedItem() != null
                && this.RequestCanArchive();
        }

        private bool CanRestore(object obj)
        {
            return this.PermissionLevel >= UserPermissionLevel.Archive
                && this.GetSelectedItem() != null
                && this.RequestCanRestore();
        }

        private bool CanReload(object obj)
        {
            // False while a reload timer exists, which is for 10 seconds after each reload, and
            // always false while IsReloadAvailable is false.
            return this._reloadTimer == null && this.IsReloadAvailable;
        }

        private bool CanGoToRecord(object obj)
        {
            // Needs only a selection; no permission level applies.
            return this.GetSelectedItem() != null;
        }

        protected virtual bool CanDoAction(object obj)
        {
            return false;
        }
        #endregion
        // ReSharper disable once MemberCanBePrivate.Global
        protected IWorkspace<TInterface> Workspace { get; private set; }


        // ReSharper disable once MemberCanBePrivate.Global
        protected ItemDisplayMode ItemDisplayMode { get; private set; }

        /// <summary>
        /// Set once from the constructor; this class only stores it.
        /// </summary>
        public DataItemOperationMode OperationMode { get; private set; }

        #region Abstract and Virtual functions

        protected virtual object GetRecordDeletionViewModel()
        {
            return null;
        }

        /// <summary>
        /// These five operations throw NotImplementedException unless overridden, and their default
        /// hooks return true, so their commands can be enabled yet throw when executed on a
        /// subclass that doesn't override them.
        /// </summary>
        protected virtual void RunArchiveAction(TInterface item)
        {
            throw new NotImplementedException("The ArchiveCommand needs to be overridden in the management view model");
        }

        protected virtual void RunRestoreAction(TInterface item)
        {
            throw new NotImplementedException("The RestoreCommand needs to be overridden in the management view model");
        }
        
        protected virtual void RunGoToRecordAction(TInterface item)
        {
            throw new NotImplementedException("The GoToRecordCommand needs to be overridden in the management view model");
        }

        protected virtual void RunResetRecordAction(TInterface item)
        {
            throw new NotImplementedException("The ResetRecordCommand needs to be overridden in the management view model");
        }

        protected virtual void RunUnassignedUserAction()
        {
            throw new NotImplementedException("The UnassignedUsersCommand needs to be overridden in the management view model");            
        }

        #region Abstract Functions

        /// <summary>
        /// Called by InitialiseInput only while InputViewModel is null, so the editor is created
        /// once and reused for later adds and updates.
        /// </summary>
        protected abstract TInputViewModel GetNewInputViewModel();

        /// <summary>
        /// Fallback view shown when InputViewModel is cleared to null; a null result also keeps the
        /// old editor subscribed in the InputViewModel setter.
        /// </summary>
        protected abstract BaseViewModel GetItemsViewModel();

        /// <summary>
        /// Read by every CanExecute predicate except those of Add, Reload and the custom action,
        /// and by each selected-record operation; returning null disables them.
        /// </summary>
        protected abstract TInterface GetSelectedItem();

        /// <summary>
        /// Receives the editor's Actioned events through OnInternalActioned.
        /// </summary>
        protected abstract void OnActioned(object sender, BusinessObjectEventArgs<TInterface> e);

        /// <summary>
        /// Called after every InputViewModel assignment and again at the end of each add or update.
        /// </summary>
        protected abstract void RefreshEditState();

        #endregion

        #region Operations

        protected virtual void RunDeleteAction(TInterface item)
        {
            // Deletes by Id only and discards the bool that ActionRecordDeletion returns; the base
            // ActionRecordDeletion throws, so a subclass must override one of the two.
            this.ActionRecordDeletion(item.Id);
        }

        protected virtual bool ActionRecordDeletion(int recordId)
        {
            throw new NotImplementedException("ActionRecordDeletion() needs to be implemented");
        }

        #endregion

        #endregion

        #region Event Raisers

        protected virtual void AfterCurrentViewModelChanged(BaseViewModel newViewModel)
        {
            
        }

        /// <summary>
        /// Called from the CurrentViewModel setter with both the outgoing and the incoming view.
        /// </summary>
        protected virtual void BeforeCurrentViewModelChanged(BaseViewModel currentViewModel, BaseViewModel newViewModel)
        {
            
        }

        /// <summary>
        /// Runs in both add and update after Workspace is assigned and before the editor receives
        /// it.
        /// </summary>
        protected virtual void WorkspaceCreated(IWorkspace<TInterface> workspace)
        {

        }

        /// <summary>
        /// The RequestCan hooks all return true by default, so only the built-in permission and
        /// state checks decide CanExecute until a subclass narrows them.
        /// </summary>
        protected virtual bool RequestCanAdd()
        {
            return true;
        }

        protected virtual bool RequestCanAdd(object obj)
        {
            return true;
        }
        
        protected virtual bool RequestCanUpdate()
        {
            return true;
        }

        protected virtual bool RequestCanDelete()
        {
            return true;
        }

        protected virtual bool RequestCanResetRecordStatus()
        {
            return true;
        }

        protected virtual bool RequestCanArchive()
        {
            return true;
        }

        protected virtual bool RequestCanRestore()
        {
            return true;
        }

        /// <summary>
        /// Runs from the InputViewModel setter after RefreshEditState and before
        /// ExternalInputViewModelChanged is raised.
        /// </summary>
        protected virtual void InputViewModelChanged(TInputViewModel viewModel)
        {

        }
        #endregion

        #region Private internal helpers

        /// <summary>
        /// A named handler lets the InputViewModel setter remove and re-add the same delegate.
        /// </summary>
        private void OnInternalActioned(object sender, BusinessObjectEventArgs<TInterface> e)
        {
            this.OnActioned(sender, e);
        }

        protected virtual void InvokeUpdateItemOperation(object obj)
        {

            // This runs before anything else, so a veto leaves Workspace and the editor unchanged.
            if (CheckCanUpdateSelectedItem(obj) == false) 
            {
                return;
            }

            // A ready workspace passed as the command parameter is used as is, skipping
            // BeforeUpdateWorkspaceCreated and the manager; any other parameter goes through the
            // hook and gets a modification workspace for the current selection.
            if (obj is IWorkspace<TInterface> workspace)
            {
                Workspace = workspace;
            } 
            else 
            {
                if (BeforeUpdateWorkspaceCreated(obj) == false)
                {
                    return;
                }
                var itemToUpdate = this.GetSelectedItem();
                this.Workspace = this.Manager.CreateWorkSpaceForModification(itemToUpdate);  
            }

            // Workspace must be set before InitialiseInput, which hands this.Workspace to the
            // editor.
            this.WorkspaceCreated(Workspace);
            this.InitialiseInput(obj);
            this.RefreshEditState();
        }

        protected virtual bool CheckCanUpdateSelectedItem(object obj)
        {
            return true;
        }

        protected virtual void InvokeAddItemOperation(object obj)
        {
            // A false result returns before Workspace is touched, so the previous workspace stays
            // in place.
            if (this.CanAddNewRecord(obj) == false)
            {
                return;
            }

            // As in update, a ready IWorkspace parameter bypasses BeforeInsertWorkspaceCreated and
            // CreateWorkSpaceForInsert.
            if (obj is IWorkspace<TInterface> workspace)
            {
                Workspace = workspace;
            }
            else
            {
                if (BeforeInsertWorkspaceCreated(obj) == false)
                {
                    return;   
                }
                this.Workspace = this.Manager.CreateWorkSpaceForInsert();
            }

            this.WorkspaceCreated(Workspace);
            this.InitialiseInput(obj);
            this.RefreshEditState();
        }

        protected virtual bool BeforeInsertWorkspaceCreated(object obj)
        {
            return true;
        }

        protected virtual bool BeforeUpdateWorkspaceCreated(object obj)
        {
            return true;
        }

        protected virtual bool CanAddNewRecord(object obj)
        {
            return true;
        }

        private void InvokeArchiveSelectedRecordOperation()
        {
            this.RunArchiveAction(this.GetSelectedItem());
        }

        private void InvokeRestoreSelectedRecordOperation()
        {
            this.RunRestoreAction(this.GetSelectedItem());
        }
        
        private void InvokeGoToRecordOperation()
        {
            this.RunGoToRecordAction(this.GetSelectedItem());
        }

        private void InvokeUnassignedUserOperation()
        {
            this.RunUnassignedUserAction();
        }

        private void InvokeResetSelectedRecordOperation()
        {
            this.RunResetRecordAction(this.GetSelectedItem());
        }
                
        protected virtual void ForceReloadDataAction()
        {
            // The base version throws, so a subclass that turns on IsReloadAvailable must override
            // this.
            throw new NotImplementedException();
        }

        private void InitialiseInput(object obj)
        {
            // BeforeInput runs first, even when an editor already exists.
            this.BeforeInput(obj);

            if (this.InputViewModel == null)
            {
                // Goes through the property setter, so the new editor is subscribed to Actioned
                // and may become CurrentViewModel.
                this.InputViewModel = this.GetNewInputViewModel();
            }

            // The cast cannot fail on a non-null value because of the TInputViewModel constraint;
            // the null check catches only a null returned by GetNewInputViewModel.
            var viewModel = (BaseDataItemInputViewModel<TInterface, TManagerInterface>)this.InputViewModel;
            if (viewModel == null)
            {
                return;
            }

            // Loads the workspace into the editor, whether it was just created or kept from an
            // earlier operation.
            viewModel.SetItem(this.Workspace);
        }

        protected virtual void OnExternalInputViewModelChanged(TInputViewModel viewModel)
        {
            // Both overloads raise the same event; the InputViewModel setter binds to this one
            // because its argument is exactly TInputViewModel.
            this.ExternalInputViewModelChanged?.Invoke(this, viewModel);
        }

        protected virtual void OnDeleteViewModelRaised(IBaseDeleteRecordViewModel viewModel)
        {
            // Raises DeleteViewModelRaised with this as sender; nothing happens when no handler is
            // attached.
            this.DeleteViewModelRaised?.Invoke(this, viewModel);
        }

        protected virtual void OnExternalInputViewModelChanged(BaseViewModel e)
        {
            this.ExternalInputViewModelChanged?.Invoke(this, e);
        }

        protected virtual void OnAfterDeleteItem(TInterface item)
        {
            this.AfterDeleteItem?.Invoke(this, item);
        }
        
        protected virtual void BeforeInput(object obj)
        {
        }
        #endregion

        #region Timer Methods

        /// <summary>
        /// Sets up initial values for the <see cref="_reloadTimer"/>.
        /// </summary>
        private void InitialiseReloadTimer()
        {
            // While a timer exists CanReload is false, so the command path normally arrives here
            // with a null timer; detaching keeps an older timer from clearing the new one when it
            // fires.
            if (this._reloadTimer != null)
            {
                this._reloadTimer.Elapsed -= this.OnReloadTimerElapsed;
            }

            // Interval is in milliseconds, so reload stays blocked for 10 seconds; the Elapsed
            // handler stops the timer on its first tick.
            this._reloadTimer = new System.Timers.Timer { Interval = 10000 };
            this._reloadTimer.Start();
            this._reloadTimer.Elapsed += this.OnReloadTimerElapsed;
            // Requery at once so ReloadCommand is disabled straight away.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Fires when the Reload timer elapses.
        /// </summary>
        private void OnReloadTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread when no
            // SynchronizingObject is set, so the requery goes through
            // DispatcherHelper.CheckInvokeOnUi.
            this.KillReloadTimer();
            DispatcherHelper.CheckInvokeOnUi(CommandManager.InvalidateRequerySuggested);
        }

        /// <summary>
        /// Removes and resets the reload timer.
        /// </summary>
        private void KillReloadTimer()
        {
            if (this._reloadTimer == null)
            {
                return;
            }

            // The handler is removed and the timer stopped before the reference is dropped; once
            // the field is null, CanReload passes again.
            this._reloadTimer.Elapsed -= this.OnReloadTimerElapsed;
            this._reloadTimer.Stop();
            this._reloadTimer = null;
        }
        #endregion

    }

    /// <summary>
    /// Event data that carries a workspace; CanCommit starts true and handlers may set it to false.
    /// </summary>
    public class ItemInputArgs<TInterface> : EventArgs
        where TInterface : class, ICommonBusinessObject
    {
        public ItemInputArgs(IWorkspace<TInterface> workspace)
        {
            this.Workspace = workspace;
            this.CanCommit = true;
        }

        public IWorkspace<TInterface> Workspace { get; }
        public bool CanCommit { get; set; }
    }
}
