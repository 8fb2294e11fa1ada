/*
 * Wraps an edit of a business object: Source is the original, Item the working copy, and Mode says
 * whether a commit adds, edits or deletes. Commit sends Deleted mode to OnDeleteHandler and every
 * other mode to a save that runs OnSaveHandler inside a TransactionScope. When an
 * IxledorTransaction is current, a completion handler calls Clone between Source and Item, with
 * the order reversed between committed and failed outcomes. On failure it also restores the mode
 * and clears IsCommitted. IsCommitted records whether the current mode has been persisted and is
 * cleared whenever Mode is set. Validation goes to Validator, and HasChanged compares Item with
 * Source by reflection.
 */
using System;
using System.Reflection;
using System.Transactions;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;


namespace Ixledor.Common.BusinessObjects.Workspace
{
    public class Workspace<TInterface> : IWorkspace<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        private TInterface _item;
        private WorkspaceAction _workspaceAction;
        /// <summary>
        /// Passed to every Clone call, in both directions.
        /// </summary>
        private readonly bool _copyReferences;
        /// <summary>
        /// Set only by the two-object constructor; the parameterless constructor leaves Source
        /// null.
        /// </summary>
        private readonly TInterface _originalObject;
        /// <summary>
        /// A handler that returns false aborts the save; its second argument carries the caller's
        /// removeWorkSpace flag.
        /// </summary>
        public WorkSpaceOperationHandler<TInterface> OnSaveHandler;
        public WorkSpaceOperationHandler<TInterface> OnDeleteHandler;
        public WorkSpaceNotifyHandler<TInterface> OnCancelHandler;

        /// <summary>
        /// Only this constructor sets DefaultIsolationLevel. The other leaves it at the enum
        /// default, Serializable.
        /// </summary>
        public Workspace()
        {
            DefaultIsolationLevel = IsolationLevel.ReadCommitted;
        }

        public Workspace(TInterface source, TInterface item, WorkspaceAction mode = WorkspaceAction.Add, bool copyReferences = false)
        {
            _item = item;
            _originalObject = source;
            _workspaceAction = mode;
            _copyReferences = copyReferences; //This would be needed by pick lists etc. They would be doing partial object modification rather than a full copy.
        }

        #region Exposed Properties
        public TInterface Source => _originalObject;

        public TInterface Item { get => _item; internal set => _item = value; }

        /// <summary>
        /// The setter clears IsCommitted, so the next Commit persists in the new mode.
        /// </summary>
        public WorkspaceAction Mode { get => _workspaceAction;
            set
            {
                _workspaceAction = value;
                IsCommitted = false;
            }
        }

        public bool IsCommitted { get; private set; }

        public bool IsCanceled { get; private set; }

        public IsolationLevel DefaultIsolationLevel { get; set; }
        #endregion

        #region Validation Related
        public IBaseDataValidator<TInterface> Validator { get; set; }
        #endregion

        public bool HasChanged => CompareObject();

        /// <summary>
        /// A new item always counts as changed. Otherwise each public property of Item's runtime
        /// type is read from both objects and compared with Equals. Two nulls match, while "x"
        /// against "y" counts as a change.
        /// </summary>
        private bool CompareObject()
        {
            if(Item.IsNew)
                return true;

            var typeItem = _item.GetType();
            var properties = typeItem.GetProperties();

            foreach (var prop in properties)
            {
                var newValue = prop.GetValue(_item, null);
                var originalValue = prop.GetValue(_originalObject, null);

                if(newValue == null && originalValue == null)
                    continue;

                // A null new value against a non-null original counts as a change, and so does a
                // non-null value against a null original, since Equals(null) is false.
                if (newValue == null || !newValue.Equals(originalValue))
                {
                    return true;
                }
            }

            return false;
        }

        private bool Save(bool removeWorkSpace)
        {
            // Captured so a failed outer transaction can put the mode back.
            var originalWorkspaceAction = _workspaceAction;
            // Deleted mode never saves here.
            if (_workspaceAction == WorkspaceAction.Deleted)
                return false;

            // Uses the current IxledorTransaction's isolation level when there is one, so the
            // scope asks for the same level as the transaction it joins.
            var transactionoptions = new TransactionOptions
            {
                IsolationLevel = IxledorTransaction.Current != null
                    ? IxledorTransaction.Current.IsolationLevel
                    : DefaultIsolationLevel
            };

            using (var scope = new TransactionScope(TransactionScopeOption.Required, transactionoptions))
            {
                if (IxledorTransaction.Current != null)
                {
                    // The state changes made below stay provisional until the outer transaction
                    // completes, and this handler settles them according to its outcome.
                    IxledorTransaction.Current.TransactionCompleted += (sender, args) =>
                    {
                        if (args.Transaction.TransactionInformation.Status == TransactionStatus.Committed)
                        {
                            _originalObject.Clone(_item, _copyReferences);
                            _item.State = CommonObjectState.NotValidated;
                        }
                        else // Failed, Rollback or InDoubt - Transaction failed or aborted, reset object state back to original
                        {
                            _item.Clone(_originalObject, _copyReferences);
                            _workspaceAction = originalWorkspaceAction;
                            IsCommitted = false;
                        }
                    };
                }

                // Edit mode saves on every call; any other mode saves only while IsCommitted is
                // false. A successful Add switches to Edit, so a later Commit saves again as an
                // edit.
                if (!IsCommitted || _workspaceAction == WorkspaceAction.Edit)
                {
                    // With no OnSaveHandler nothing is persisted, yet the scope still completes
                    // and Save returns true without setting IsCommitted.
                    if (OnSaveHandler != null)
                    {
                        // Returning before scope.Complete lets the scope dispose uncompleted,
                        // which rolls back the transaction.
                        if (!OnSaveHandler(this, removeWorkSpace))
                            return false;

                        if (_workspaceAction == WorkspaceAction.Add)
                            _workspaceAction = WorkspaceAction.Edit;
                         
                        IsCommitted = true;
                        _item.State = CommonObjectState.NotValidated;
                    }
                }

                scope.Complete();
            }

            return true;
        }

        private bool Delete(bool removeWorkSpace)
        {
            // After a successful delete, repeat calls return true without calling OnDeleteHandler
            // again.
            if (_workspaceAction == WorkspaceAction.Deleted)
            {
                if (IsCommitted)
                    return true;

                IsCommitted = OnDeleteHandler(this, removeWorkSpace);
                return IsCommitted;
            }

            // Delete does nothing outside Deleted mode.
            return false;
        }

        public bool Commit(bool removeWorkSpace = true)
        {
            if (_workspaceAction == WorkspaceAction.Deleted)
            {
                // With no Source there is no original to delete, so the commit counts as done
                // without calling OnDeleteHandler.
                if(_originalObject == null)
                    return true;

                return Delete(removeWorkSpace);
            }
            
            return Save(removeWorkSpace);
        }

        public void Cancel()
        {
            OnCancelHandler(this);
            // Set only after the handler returns, so an exception from the handler leaves
            // IsCanceled false.
            IsCanceled = true;
        }

        public bool IsValid => Validator.Validate(this, true, false);

        /// <summary>
        /// Same call as IsValid except that the commit flag comes from the caller.
        /// </summary>
        public bool Validate(bool isValidForCommit) => Validator.Validate(this, true, isValidForCommit);

        public void UpdateSource(TInterface newSource, bool updateTarget)
        {
            // A source with a positive Id means Edit; a null source, or an Id of zero or less,
            // means Add. Source itself is not replaced; only Item may take the new values.
            Mode = newSource != null && newSource.Id > 0 ? WorkspaceAction.Edit : WorkspaceAction.Add;
            if (updateTarget && newSource != null)
            {
                Item.CloneCopy(newSource);
            }
        }

        /// <summary>
        /// This is only used by TDataSource_ObjectDataTable when we have deleted an object but then further down the list
        /// has undone the record. We have to reset the <c>WorkSpaceAction.Deleted</c> and <c>RecordStatus.Deleted</c> states.
        /// </summary>
        public void ResetFromDelete()
        {
            // Setting Mode clears IsCommitted, so the restored workspace saves on its next Commit
            // instead of being treated as already deleted.
            Mode = Item.IsNew
                ? WorkspaceAction.Add
                : WorkspaceAction.Edit;
            Item.RecordStatus = RecordStatus.Active;
        }
    }
}
