/*
 * Edits a record through a separate EditItem obtained from Clone, leaving Record as passed, while
 * subclasses supply saving, the save rule and setup. SaveCommand calls SaveRecord and, on success,
 * sets Saved and executes the inherited CloseCommand; CancelCommand only executes CloseCommand.
 * The Close handler attached in the constructor raises Actioned with Saved, so listeners learn
 * whether the edit was kept.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Wpf.Lib.Commands;
using System;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    // ReSharper disable once CheckNamespace
    public abstract class BaseRecordPartialUpdateViewModel<TInterface, TManagerInterface> : WindowViewModel
        where TInterface : class, ICommonBusinessObject where TManagerInterface : class, IBaseBusinessObjectManager<TInterface>
    {
        private readonly TInterface _editItem;
        /// <summary>
        /// Declared with new, so it hides any Actioned of the base class; code holding a base-typed
        /// reference subscribes to that other event.
        /// </summary>
        new public event EventHandler<bool> Actioned;

        #region Commands
        private ICommand _cancelCommand;
        private ICommand _saveCommand;

        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(SaveAction, CanSave));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(CancelAction));
            }
        }

        #endregion

        /// <summary>
        /// The record to update.
        /// </summary>
        protected TInterface Record { get; }

        /// <summary>
        /// Initilises a new instance of BaseRecordPartialUpdateViewModel.
        /// </summary>
        public BaseRecordPartialUpdateViewModel(TInterface record)
        {
            Record = record;
            _editItem = record.Clone(true, false);
            Close += OnRequestClose;

            // Initialise runs inside this constructor, before a derived constructor body and, in
            // the two-argument overload, before Manager is assigned, so overrides cannot rely on
            // Manager.
            Initialise();
        }

        public BaseRecordPartialUpdateViewModel(TInterface record, TManagerInterface manager):
            this(record)
        {
            Manager = manager;
        }

        public TInterface EditItem => _editItem;

        protected TManagerInterface Manager { get; }

        /// <summary>
        /// True if the record has been saved.
        /// </summary>
        public bool Saved { get; private set; }

        private void SaveAction(object obj)
        {
            if (SaveRecord())
            {
                // Saved is set before closing so the close handler reports true.
                Saved = true;
                CloseCommand.Execute(null);
            }
        }

        private void CancelAction(object obj)
        {
            CloseCommand.Execute(null);
        }

        protected abstract bool SaveRecord();

        protected abstract bool CanSave(object obj);

        private void OnRequestClose()
        {
            OnActioned(Saved);
        }

        protected virtual void OnActioned(bool e)
        {
            Actioned?.Invoke(this, e);
        }

        protected abstract void Initialise();
    }
}
