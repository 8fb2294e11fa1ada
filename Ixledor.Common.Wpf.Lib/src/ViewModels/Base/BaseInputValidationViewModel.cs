/*
 * Backs an edit window with validation that it exposes through INotifyDataErrorInfo, handing
 * ErrorsChanged subscriptions and GetErrors to an ErrorHandler that is created on first use.
 * Derived property setters call UpdateValidation, which runs the RequestUpdateValidation hook and
 * then revalidates through the handler. It then copies the handler's error count into ErrorCount
 * and asks WPF to requery commands, so SaveCommand enables only when there are no errors. Save and
 * Cancel both close the window and raise Actioned with true or false. Only a save sets WasActioned
 * and runs AfterSaveAction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.BusinessObjects;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public class BaseInputValidationViewModel : WindowViewModel,
    INotifyDataErrorInfo
    {
        private ICommand _saveCommand;

        private ICommand _cancelCommand;

        private bool _isFullValidation;

        private int _errorCount;

        private ErrorHandler _errorHandler;

        public BaseInputValidationViewModel()
        {
        }

        public event EventHandler<bool> Actioned;

        /// <summary>
        /// Subscribing forwards the handler to ErrorHandler, creating it if needed, so errors
        /// raised by the handler reach the view directly.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            add
            {
                this.ErrorHandler.ErrorsChanged += value;
            }

            remove
            {
                this.ErrorHandler.ErrorsChanged -= value;
            }
        }

        /// <summary>
        /// Reading this also copies IsFullValidation from the handler. The result depends only on
        /// ErrorCount, which changes when RevalidateProperty runs.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                if (this.IsFullValidation != this.ErrorHandler.IsFullValidation)
                {
                    this.IsFullValidation = this.ErrorHandler.IsFullValidation;
                }

                return this.ErrorCount > 0;
            }
        }

        public int ErrorCount
        {
            get
            {
                return this._errorCount;
            }

            // HasErrors is raised as well, because its value is derived from this count.
            set
            {
                this._errorCount = value;
                this.OnPropertyChanged("ErrorCount");
                this.OnPropertyChanged("HasErrors");
            }
        }

        public bool IsFullValidation
        {
            get
            {
                return this._isFullValidation;
            }

            set
            {
                this._isFullValidation = value;
                this.OnPropertyChanged("IsFullValidation");
            }
        }

        public bool WasActioned { get; private set; }

        public ICommand SaveCommand
        {
            get
            {
                // The command is created on first read and cached, with CanSave deciding whether
                // it is enabled.
                return this._saveCommand ?? (this._saveCommand = new RelayCommand(this.SaveAction, this.CanSave));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return this._cancelCommand ?? (this._cancelCommand = new RelayCommand(this.CancelAction, this.CanCancel));
            }
        }

        protected virtual void SaveAction(object obj)
        {
            // A BeforeSaveAction override can return false to keep the window open and skip
            // Actioned.
            if (!this.BeforeSaveAction())
            {
                return;
            }

            this.OnActioned(true);
        }

        protected virtual void CancelAction(object obj)
        {
            this.OnActioned(false);
        }

        protected virtual bool CanSave(object obj)
        {
            return this.ErrorCount == 0;
        }

        protected virtual bool CanCancel(object obj)
        {
            return true;
        }

        protected ErrorHandler ErrorHandler
        {
            get
            {
                return this._errorHandler ?? (this._errorHandler = new ErrorHandler());
            }
        }

        protected virtual bool BeforeSaveAction()
        {
            return true;
        }

        protected virtual void AfterSaveAction()
        {
        }

        /// <summary>
        /// The order is close, then raise Actioned, then set WasActioned. So handlers of a save
        /// still see WasActioned as false, and AfterSaveAction runs after they return.
        /// </summary>
        protected virtual void OnActioned(bool value)
        {
            this.OnClose();
            this.Actioned?.Invoke(this, value);

            if (value)
            {
                this.WasActioned = true;

                this.AfterSaveAction();
            }
        }

        /// <summary>
        /// CallerMemberName means a call from a property setter validates that property.
        /// </summary>
        protected void UpdateValidation([CallerMemberName] string propertyName = null)
        {
            this.RequestUpdateValidation(propertyName);
            this.RevalidateProperty(propertyName);
            this.OnPropertyChanged(propertyName);

            // This makes WPF re-evaluate CanExecute, so SaveCommand reflects the new ErrorCount.
            CommandManager.InvalidateRequerySuggested();
        }

        protected virtual void RequestUpdateValidation([CallerMemberName] string propertyName = null)
        {
        }

        protected void RevalidateProperty([CallerMemberName] string propertyName = null)
        {
            this.ErrorHandler.ValidateProperty(propertyName);
            this.OnPropertyChanged(propertyName);
            this.ErrorCount = this.ErrorHandler.ErrorCount;
        }

        /// <summary>
        /// This only records the error in the handler. ErrorCount does not change until
        /// RevalidateProperty or UpdateValidation runs.
        /// </summary>
        protected void UpdateError(string propertyName, string errorText, DataErrorSource errorSource, bool isValid, string referencePropertyName = null)
        {
            this.ErrorHandler.UpdateError(propertyName, errorText, errorSource, isValid, referencePropertyName);
        }

        /// <summary>
        /// This overload files the error under DataErrorSource.Custom.
        /// </summary>
        protected void UpdateError(string propertyName, string errorText, bool isValid, string referencePropertyName = null)
        {
            this.ErrorHandler.UpdateError(propertyName, errorText, DataErrorSource.Custom, isValid, referencePropertyName);
        }

        public IEnumerable GetErrors(string propertyName)
        {
            return this._errorHandler.GetErrors(propertyName);
        }
    }
}
