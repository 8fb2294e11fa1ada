/*
 * Base view model for an input window that edits one business object through a workspace taken
 * from a manager. Saving runs SaveCommand, then DoSaveAction, then RequestCanSave, which validates
 * and calls the CanSave hook. Save then runs CheckCanCommit and BeforeCommit and commits on a
 * background task, inside a transaction when committing to the database. After a commit,
 * AfterCommit runs and Actioned is raised on the UI thread. Cancelling runs BeforeCancel, cancels
 * the workspace, raises Actioned and sets DialogResult to false. Validator failures become
 * ErrorHandler errors, and CancelCommand is registered as the application's escape command until a
 * cancel or commit removes it.
 */
using Ixledor.Common.BusinessObjects.EventArguments;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Wpf.Interfaces.Services;
using Ixledor.Common.Wpf.Interfaces.Services.Application;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.BusinessObjects;
using Ixledor.Common.Wpf.Lib.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows.Input;
namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
	/// <summary>
	/// TInterface is the edited business object; TManagerInterface supplies workspaces, item lookup
	/// by id and the count of open workspaces that drives InEditMode.
	/// </summary>
	public abstract class BaseDataItemInputViewModel<TInterface, TManagerInterface> : WindowViewModel, IBaseDataItemInputViewModel<TInterface> where TManagerInterface : class, IBaseBusinessObjectManager<TInterface> where TInterface : class, ICommonBusinessObject
	{
		/// <summary>
		/// Created on the first AddCustomError call; maps a property name to its custom text.
		/// </summary>
		private Dictionary<string, string> _customErrors;
		private LoadingIndicatorViewModel _savingControlViewModel;
		/// <summary>
		/// Static, so one value is shared by all instances with the same type arguments;
		/// HasCheckedDataErrorService stops repeated IoC lookups when no service is registered.
		/// </summary>
		private static IDataErrorMessageService DataErrorMessageServiceInstance;
		private static bool HasCheckedDataErrorService;
		private ErrorHandler _errorHandler;
		private TInterface _currentItem;
		private bool _inEditMode;
		private ICommand _cancelCommand;
		private ICommand _saveCommand;
		private bool _isCreatingDuplicate;
		private bool _isSaving;
		private bool _isClosing;
		private int _errorCount;
		private bool _isAddAvailable;
		private bool _isModifyAvailable;
		private bool _isRefreshAvailable;
		private bool _isArchiveAvailable;
		private bool _isDeleteAvailable;
		private bool _isFullValidation;
		/// <summary>
		/// Passes the manager's current workspace, which the other constructor can still replace
		/// with the manager's single workspace.
		/// </summary>
		protected BaseDataItemInputViewModel(TManagerInterface manager, bool isCommittingToDatabase = true)
			: this(manager, manager.CurrentWorkspace, isCommittingToDatabase)
		{
			_isClosing = false;
		}

		private readonly object _exceptionObject = new object();
		protected BaseDataItemInputViewModel(TManagerInterface manager, IWorkspace<TInterface> workspace, bool isCommittingToDatabase = true)
		{
			Manager = manager;
			// Fallback order is the explicit workspace, then CurrentWorkspace, then
			// SingleWorkspace; if all are null the next lines throw a NullReferenceException.
			Workspace = (workspace ?? manager.CurrentWorkspace ?? manager.SingleWorkspace);
			IsCommittingToDatabase = isCommittingToDatabase;
			_currentItem = Workspace.Item;
			// Read once here and get-only, so later workspace changes through ConvertToModify or
			// SetNewWorkspace do not update it.
			IsNewRecord = Workspace.Item.IsNew;
			// Every availability flag starts true; derived classes turn off the ones they do not
			// offer.
			IsAddAvailable = true;
			IsModifyAvailable = true;
			IsDeleteAvailable = true;
			IsArchiveAvailable = true;
			IsRefreshAvailable = true;
		}
		/// <summary>
		/// The finalizer also removes the escape-command registration, in addition to the removals
		/// after a cancel or a successful commit.
		/// </summary>
		~BaseDataItemInputViewModel()
		{
			RemoveEscapeCommand();
		}
		public bool IsVerticallyStretched { get; protected set; }
		public bool IsHorizontallyStretched { get; protected set; }
		/// <summary>
		/// Subscriptions are forwarded to ErrorHandler's event; adding or removing one creates the
		/// handler if it does not exist yet.
		/// </summary>
		public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
		{
			add
			{
				ErrorHandler.ErrorsChanged += value;
			}
			remove
			{
				ErrorHandler.ErrorsChanged -= value;
			}
		}
		public bool HasErrors
		{
			get
			{
				// As a side effect, copies the handler's full-validation state so bindings to
				// IsFullValidation see it.
				if (IsFullValidation != ErrorHandler.IsFullValidation)
				{
					IsFullValidation = ErrorHandler.IsFullValidation;
				}
				// ErrorCount is refreshed by RevalidateProperty, not by CheckValidation, so
				// HasErrors can lag behind a save-time validation.
				return ErrorCount > 0;
			}
		}
		public IWorkspace<TInterface> Workspace { get; private set; }
		public TInterface Item
		{
			get
			{
				return _currentItem;
			}
			set
			{
				// Compares references, so assigning the same instance again raises nothing even if
				// its contents changed; RefreshItem notifies in that case.
				if (!ReferenceEquals(_currentItem, value))
				{
					_currentItem = value;
					RefreshInEditMode();
					OnItemChanged();
					OnPropertyChangedAll();
				}
			}
		}
		public bool InEditMode
		{
			get
			{
				return _inEditMode;
			}
			set
			{
				_inEditMode = value;
				OnPropertyChanged("InEditMode");
			}
		}
		public bool IsCreatingDuplicate
		{
			get
			{
				return _isCreatingDuplicate;
			}
			private set
			{
				_isCreatingDuplicate = value;
				OnPropertyChanged("IsCreatingDuplicate");
			}
		}
		public bool IsSaving
		{
			get
			{
				return _isSaving;
			}
			private set
			{
				_isSaving = value;
				OnPropertyChanged("IsSaving");
			}
		}
		public bool IsClosing
		{
			get
			{
				return _isClosing;
			}
			set
			{
				_isClosing = value;
				OnPropertyChanged("IsClosing");
			}
		}
		public int ErrorCount
		{
			get
			{
				return _errorCount;
			}
			// Also notifies HasErrors, because HasErrors is computed from this count.
			set
			{
				_errorCount = value;
				OnPropertyChanged("ErrorCount");
				OnPropertyChanged("HasErrors");
			}
		}
		public bool IsAddAvailable
		{
			get
			{
				return _isAddAvailable;
			}
			set
			{
				_isAddAvailable = value;
				OnPropertyChanged("IsAddAvailable");
			}
		}
		public bool IsArchiveAvailable
		{
			get
			{
				return _isArchiveAvailable;
			}
			set
			{
				_isArchiveAvailable = value;
				OnPropertyChanged("IsArchiveAvailable");
			}
		}
		public bool IsModifyAvailable
		{
			get
			{
				return _isModifyAvailable;
			}
			set
			{
				_isModifyAvailable = value;
				OnPropertyChanged("IsModifyAvailable");
			}
		}
		public bool IsRefreshAvailable
		{
			get
			{
				return _isRefreshAvailable;
			}
			set
			{
				_isRefreshAvailable = value;
				OnPropertyChanged("IsRefreshAvailable");
			}
		}
		public bool IsDeleteAvailable
		{
			get
			{
				return _isDeleteAvailable;
			}
			set
			{
				_isDeleteAvailable = value;
				OnPropertyChanged("IsDeleteAvailable");
			}
		}
		public bool IsFullValidation
		{
			get
			{
				return _isFullValidation;
			}
			set
			{
				_isFullValidation = value;
				OnPropertyChanged("IsFullValidation");
			}
		}
		public string ErrorList
		{
			get
			{
				// Returns null both when the list is disabled and when there are no errors.
				if (!InputParameters.CanShowErrorList || !ErrorHandler.HasErrors)
				{
					return null;
				}
				return ErrorHandler.ErrorsText;
			}
		}
		public event EventHandler<BusinessObjectEventArgs<TInterface>> Actioned;
		public ICommand SaveCommand
		{
			get
			{
				// Created once; WPF re-evaluates CanSaveAction, and UpdateValidation forces that
				// re-evaluation through CommandManager.
				return _saveCommand ?? (_saveCommand = new RelayCommand(new Action<object>(SaveAction), new Predicate<object>(CanSaveAction)));
			}
		}
		public ICommand CancelCommand
		{
			get
			{
				if (_cancelCommand == null)
				{
					_cancelCommand = new RelayCommand(new Action<object>(CancelAction), new Predicate<object>(CanCancelAction));
				}
				// Every read of CancelCommand registers it again as this view model's escape
				// command, when the application service is registered.
				if (IoC.IsRegistered<IApplicationViewModelService>(null))
				{
					IoC.Resolve<IApplicationViewModelService>().RegisterEscapeCommand(this, _cancelCommand);
				}
				return _cancelCommand;
			}
		}
		private void SaveAction(object obj)
		{
			DoSaveAction();
		}
		private void CancelAction(object obj)
		{
			Cancel(Workspace);
		}
		protected virtual bool CanCancelAction(object obj)
		{
			return true;
		}
		private bool CanSaveAction(object obj)
		{
			// Example: ErrorCount 2 with CanSaveOnError false gives false without calling
			// CheckCanSave; ErrorCount 0 gives CheckCanSave() and not already saving.
			if (Workspace != null && (CanSaveOnError || ErrorCount == 0))
			{
				return CheckCanSave() && !IsSaving;
			}
			return false;
		}
		/// <summary>
		/// Without a validator it logs a warning and returns true, skipping ValidateObject, CanSave
		/// and AfterValidate. Otherwise a passing validation still fails when CanSave returns false
		/// or the validator reports a duplicate, and AfterValidate receives that final result.
		/// </summary>
		protected virtual bool RequestCanSave(IWorkspace<TInterface> workspace)
		{
			var dataValidator = workspace.Validator;
			if (dataValidator == null)
			{
				Log.Warning(string.Format("DataValidator is NULL on {0}", Manager.GetType()));
				return true;
			}
			bool validResult = ValidateObject();
			bool canSaveResult = CanSave(workspace);
			IsCreatingDuplicate = dataValidator.IsCreatingDuplicate;
			if (!canSaveResult || IsCreatingDuplicate)
			{
				validResult = false;
			}
			AfterValidate(validResult);
			return validResult;
		}
		protected bool ValidateObject()
		{
			// Validation fills the validator's exception list, and CheckValidation then rebuilds
			// the data errors from it.
			bool result = Workspace.Validator.Validate(Workspace, true, IsCommittingToDatabase);
			CheckValidation();
			return result;
		}
		private void CheckValidation()
		{
			// Clearing first removes errors fixed since the last run; with no failures the handler
			// is left empty.
			ErrorHandler.ClearDataErrors();
			if (Workspace.Validator.FailCount == 0)
			{
				return;
			}
			lock (_exceptionObject)
			{
				// Iterates over a copy, so changes to the validator's collection during the loop
				// cannot break enumeration.
				foreach (IValidationException current in new List<IValidationException>(Workspace.Validator.Exceptions))
				{
					IDataErrorMessageService errorMessageText = DataErrorMessageService;
					string errorMessage = FindCustomErrorMessage(current.PropertyName);
					// A non-empty message on the exception wins; when it is empty and a message
					// service is registered, the service builds the text from the exception,
					// otherwise CustomMessage is used as is.
					errorMessage = ((errorMessageText != null && current.CustomMessage.IsNullOrEmpty()) ? errorMessageText.GetValidatorMessageText(current) : current.CustomMessage);
					ErrorHandler.AddError(current.PropertyName, errorMessage, DataErrorSource.Data, current.ReferencePropertyName, true);
				}
			}
		}
		/// <summary>
		/// Returns null when no custom errors were added or the property has none.
		/// </summary>
		private string FindCustomErrorMessage(string propertyName)
		{
			if (_customErrors == null)
			{
				return null;
			}
			if (!_customErrors.ContainsKey(propertyName))
			{
				return null;
			}
			return _customErrors[propertyName];
		}
		protected TManagerInterface Manager { get; private set; }
		protected bool IsNewRecord { get; }
		/// <summary>
		/// Lazily created; the ErrorsChanged subscription is made once here, when the handler is
		/// first used.
		/// </summary>
		protected ErrorHandler ErrorHandler
		{
			get
			{
				if (_errorHandler == null)
				{
					_errorHandler = new ErrorHandler();
					_errorHandler.ErrorsChanged += OnErrorsChanged;
				}
				return _errorHandler;
			}
		}
		private void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
		{
			// The ErrorList getter returns null when the list is disabled, so there is nothing to
			// notify then.
			if (InputParameters.CanShowErrorList)
			{
				OnPropertyChanged("ErrorList");
			}
		}
		protected bool IsCommittingToDatabase { get; set; }
		public LoadingIndicatorViewModel SavingControlViewModel
		{
			get
			{
				return _savingControlViewModel;
			}
			set
			{
				_savingControlViewModel = value;
				OnPropertyChanged("SavingControlViewModel");
			}
		}
		/// <summary>
		/// Reset to false before each database commit; if a PerformCommitOperation override sets
		/// it, Commit cancels the workspace after the transaction completes.
		/// </summary>
		protected bool IsSuperCommit { get; set; }
		protected virtual bool CanSaveOnError { get; }
		protected bool IsCancelling { get; private set; }
		/// <summary>
		/// On refusal, shows the validation text, switches the handler to full validation and
		/// refreshes every binding so all errors become visible; on success Save returns before the
		/// background commit finishes.
		/// </summary>
		protected virtual void DoSaveAction()
		{
			if (RequestCanSave(Workspace))
			{
				Save(Workspace);
				return;
			}
			MessageBoxService.ShowInformationDialog(GetValidationMessageText(), null);
			ErrorHandler.ShowFullValidation();
			OnPropertyChangedAll();
		}
		protected virtual string GetValidationMessageText()
		{
			return InputParameters.DefaultValidationText;
		}
		/// <summary>
		/// Returns false without cancelling when CanCancelAction refuses; reading CancelCommand
		/// also registers it as the escape command.
		/// </summary>
		protected bool CancelInput()
		{
			if (!CancelCommand.CanExecute(null))
			{
				return false;
			}
			CancelCommand.Execute(null);
			return true;
		}
		protected IDataErrorMessageService DataErrorMessageService
		{
			get
			{
				// Looked up at most once: if the service is not registered at the first check,
				// later registrations are not picked up.
				if (DataErrorMessageServiceInstance == null && !HasCheckedDataErrorService)
				{
					if (IoC.IsRegistered<IDataErrorMessageService>(null))
					{
						DataErrorMessageServiceInstance = IoC.Resolve<IDataErrorMessageService>();
					}
					HasCheckedDataErrorService = true;
				}
				return DataErrorMessageServiceInstance;
			}
		}
		/// <summary>
		/// Validates the whole object, has the handler re-evaluate this property, notifies it and
		/// copies the handler's error count; called from a setter, the name is that property's.
		/// </summary>
		protected void RevalidateProperty([CallerMemberName] string propertyName = null)
		{
			ValidateObject();
			ErrorHandler.ValidateProperty(propertyName);
			OnPropertyChanged(propertyName);
			ErrorCount = ErrorHandler.ErrorCount;
		}
		/// <summary>
		/// Throws for a new item; otherwise cancels the current workspace and opens one that
		/// modifies the existing item.
		/// </summary>
		protected void ConvertToModify(TInterface existingItem)
		{
			if (existingItem.IsNew)
			{
				throw new Exception("The item passed to ConvertToModify() must be an existing item");
			}
			Workspace.Cancel();
			Workspace = Manager.CreateWorkSpaceForModification(existingItem);
			OnPropertyChangedAll();
		}
		/// <summary>
		/// Adds or replaces the text for the property and passes it to the handler, so a later
		/// validation run can use it.
		/// </summary>
		protected void AddCustomError(string propertyName, string errorText)
		{
			if (_customErrors == null)
			{
				_customErrors = new Dictionary<string, string>();
			}
			if (_customErrors.ContainsKey(propertyName))
			{
				_customErrors[propertyName] = errorText;
			}
			else
			{
				_customErrors.Add(propertyName, errorText);
			}
			ErrorHandler.UpdateErrorMessageText(propertyName, errorText);
		}
		protected void RemoveCustomError(string propertyName)
		{
			ErrorHandler.RemoveErrorMessageText(propertyName);
		}
		/// <summary>
		/// Marshalled to the UI thread because Save calls this from a background task.
		/// </summary>
		protected void OnActioned(BusinessObjectEventArgs<TInterface> args)
		{
			DispatcherHelper.CheckInvokeOnUi(delegate
			{
				PerformActioned(args);
			});
		}
		private void PerformActioned(BusinessObjectEventArgs<TInterface> args)
		{
			Actioned?.Invoke(this, args);
			// Subscribers run first; a non-null item from the arguments then becomes Item, which
			// does nothing if it is the same instance.
			if (args.Item != null)
			{
				Item = args.Item;
			}
		}
		private void Cancel(IWorkspace<TInterface> workspace)
		{
			// IsCancelling is reset only when BeforeCancel vetoes; after a completed cancel it
			// stays true.
			IsCancelling = true;
			if (!BeforeCancel(workspace))
			{
				IsCancelling = false;
				return;
			}
			Workspace.Cancel();
			// Clears the field directly, so neither OnItemChanged nor property notifications run.
			_currentItem = default(TInterface);
			RefreshInEditMode();
			// The event carries the workspace's source item with the event kind None.
			OnActioned(new BusinessObjectEventArgs<TInterface>((Workspace != null) ? Workspace.Source : default(TInterface), BusinessObjectEvent.None));
			AfterCancel();
			DialogResult = false;
			RemoveEscapeCommand();
		}
		/// <summary>
		/// The mode is read before committing because Commit may cancel the workspace. A true
		/// result means the commit was started, not that it succeeded.
		/// </summary>
		private bool Save(IWorkspace<TInterface> workspace)
		{
			var mode = Workspace.Mode;
			if (!CheckCanCommit(workspace))
			{
				return false;
			}
			ItemInputArgs<TInterface> itemInputArgs = new ItemInputArgs<TInterface>(workspace);
			BeforeCommit(itemInputArgs);
			if (!itemInputArgs.CanCommit)
			{
				return false;
			}
			// IsSaving makes CanSaveAction return false, so the command cannot start a second
			// commit while this one runs.
			IsClosing = true;
			IsSaving = true;
			Task.Run(delegate
			{
				var isCommitted = false;
				try
				{
					// A refused commit returns here: the finally block still clears IsSaving, but
					// Actioned is not raised and the escape command stays registered.
					if (!Commit(Workspace))
					{
						return;
					}
					isCommitted = true;
					BusinessObjectEvent operation = ConvertOperation(mode);
					// AfterCommit receives the item freshly fetched by id, while Actioned carries
					// the edited instance.
					TInterface item = Manager.ItemById(_currentItem.Id);
					AfterCommit(item, mode);
					OnActioned(new BusinessObjectEventArgs<TInterface>(_currentItem, operation));
					RefreshInEditMode();
					RemoveEscapeCommand();
				}
				catch (Exception ex)
				{
					// isCommitted stays true if the exception came after the commit, so the
					// finally block still marks the item Unchanged.
					Log.Exception(ex);
					DispatcherHelper.CheckInvokeOnUi(delegate
					{
						MessageBoxService.ShowErrorDialog(ex.Message, null);
					});
				}
				finally
				{
					IsSaving = false;
					// Only a committed item is marked Unchanged; after a failed or refused commit
					// its pending changes stay marked as they were.
					if (isCommitted)
					{
						Item.State = CommonObjectState.Unchanged;
					}
				}
			});
			return true;
		}
		private void RefreshInEditMode()
		{
			if (Manager != null)
			{
				// InEditMode is true while the manager has any open workspace.
				InEditMode = (Manager.WorkSpaceCount > 0);
			}
		}
		private BusinessObjectEvent ConvertOperation(WorkspaceAction mode)
		{
			// Create, Modify and Duplicate map to matching events; any other mode gives None.
			switch (mode)
			{
			case WorkspaceAction.Create:
				return BusinessObjectEvent.Create;
			case WorkspaceAction.Modify:
				return BusinessObjectEvent.Modify;
			case WorkspaceAction.Duplicate:
				return BusinessObjectEvent.Duplicate;
			default:
				return BusinessObjectEvent.None;
			}
		}
		private bool Commit(IWorkspace<TInterface> workspace)
		{
			if (IsCommittingToDatabase)
			{
				// Complete is reached only when PerformCommitOperation returns true; leaving the
				// scope without it rolls the ReadCommitted transaction back.
				var transactionOptions = new TransactionOptions
				{
					IsolationLevel = IsolationLevel.ReadCommitted
				};
				SetSavingState(true);
				using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
				{
					try
					{
						IsSuperCommit = false;
						if (!PerformCommitOperation(workspace))
						{
							return false;
						}
					}
					finally
					{
						// Clears the indicator whether the commit succeeds, is refused or throws.
						SetSavingState(false);
					}
					transactionScope.Complete();
				}
				if (IsSuperCommit)
				{
					workspace.Cancel();
				}
				return true;
			}
			// Without database commits the manager's CommitNonSave is used, with no transaction
			// and no saving indicator.
			bool result = Manager.CommitNonSave(Workspace);
			return result;
		}
		protected void RefreshItem()
		{
			OnPropertyChanged("Item");
		}
		protected void UpdateValidation([CallerMemberName] string propertyName = null)
		{
			// Order: the hook first, then revalidation, then a CanExecute requery so SaveCommand's
			// enabled state follows the new errors.
			RequestUpdateValidation(propertyName);
			RevalidateProperty(propertyName);
			CommandManager.InvalidateRequerySuggested();
		}
		protected virtual void RequestUpdateValidation([CallerMemberName] string propertyName = null)
		{
		}
		protected virtual bool CheckCanSave()
		{
			return true;
		}
		private void RemoveEscapeCommand()
		{
			if (IoC.IsRegistered<IApplicationViewModelService>(null))
			{
				IoC.Resolve<IApplicationViewModelService>().RemoveEscapeCommand(this);
			}
		}
		/// <summary>
		/// Callers do not wait: the indicator is assigned on a thread-pool task, with the localized
		/// saving text when true and null when false.
		/// </summary>
		private async void SetSavingState(bool isSaving)
		{
			await Task.Run(delegate
			{
				SavingControlViewModel = (isSaving ? new LoadingIndicatorViewModel(LangManager.FindLanguage("Language.SingleLine.Saving")) : null);
			});
		}
		protected void SetNewWorkspace(IWorkspace<TInterface> newWorkspace)
		{
			// Item notifies only if the new workspace holds a different instance;
			// OnPropertyChangedAll covers the new Workspace either way.
			Workspace = newWorkspace;
			Item = newWorkspace.Item;
			OnPropertyChangedAll();
		}
		/// <summary>
		/// Hook order during a save: CanSave and AfterValidate in RequestCanSave, then
		/// CheckCanCommit, BeforeCommit, PerformCommitOperation and finally AfterCommit.
		/// </summary>
		protected virtual void AfterCommit(TInterface item, WorkspaceAction mode)
		{
		}
		protected virtual void AfterCancel()
		{
		}
		protected virtual void AfterValidate(bool canCommit)
		{
		}
		protected virtual void OnItemChanged()
		{
		}
		/// <summary>
		/// Setting args.CanCommit to false stops the save before IsSaving or IsClosing is set.
		/// </summary>
		protected virtual void BeforeCommit(ItemInputArgs<TInterface> args)
		{
		}
		protected virtual bool BeforeCancel(IWorkspace<TInterface> workspace)
		{
			return true;
		}
		protected virtual bool CanSave(IWorkspace<TInterface> workspace)
		{
			return true;
		}
		protected virtual bool CheckCanCommit(IWorkspace<TInterface> workspace)
		{
			return true;
		}
		/// <summary>
		/// An exception is shown as an information dialog posted to the UI thread, and false is
		/// returned so the transaction is not completed.
		/// </summary>
		protected virtual bool PerformCommitOperation(IWorkspace<TInterface> workspace)
		{
			try
			{
				return workspace.Commit(true);
			}
			catch (Exception ex)
			{
				DispatcherHelper.CheckBeginInvokeOnUI(delegate
				{
					MessageBoxService.ShowInformationDialog(ex.Message, null);
				});
			}
			return false;
		}
		protected virtual void CaptureRecordSaveCache()
		{
			// Throws unless a derived class overrides it.
			throw new Exception("CaptureRecordSaveCache() must me overridden!");
		}
		public void SetBrowseItem(TInterface item)
		{
			// A null item is ignored, leaving the current Item in place.
			if (item != null)
			{
				Item = item;
			}
		}
		public void SetItem(IWorkspace<TInterface> workspace)
		{
			if (workspace != null)
			{
				Item = workspace.Item;
			}
		}
		public IEnumerable GetErrors(string propertyName)
		{
			return ErrorHandler.GetErrors(propertyName);
		}
	}
}
