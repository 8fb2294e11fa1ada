/*
 * Save and cancel behaviour for a closable view model. SaveCommand runs BeforeSave, which can stop
 * the save, then OnSave, sets IsSaved only when OnSave returns true, and closes either way;
 * CancelAction clears IsSaved and closes.
 */
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public class BaseSaveCancelViewModel : BaseClosableViewModel
    {
        #region Commands

        private ICommand _saveCommand;
        private ICommand _cancelCommand;
        private bool _isSaved;

        public ICommand SaveCommand => _saveCommand ?? (_saveCommand = new RelayCommand(SaveAction, CanSave));

        protected virtual void SaveAction(object obj)
        {
            if (!BeforeSave(obj)) { return; }

            if (OnSave())
            {
                IsSaved = true;
            }

            // Closing happens even when OnSave returns false, but not when BeforeSave stops the
            // save.
            OnClose();
        }

        protected virtual void CancelAction(object obj)
        {
            IsSaved = false;
            OnClose();
        }

        protected virtual bool CanSave(object obj)
        {
            return true;
        }

        protected virtual bool CanCancel(object obj)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// True if saved.
        /// </summary>
        public bool IsSaved
        {
            get => _isSaved;
            protected set
            {
                _isSaved = value;
                OnPropertyChanged("IsSaved");
            }
        }

        /// <summary>
        /// Resets saved false.
        /// </summary>
        public void ResetSaved()
        {
            // Writes the field directly, so no change notification is raised for IsSaved;
            // SetAsSaved does the same.
            _isSaved = false;
        }

        public void SetAsSaved()
        {
            _isSaved = true;
        }

        protected virtual bool OnSave()
        {
            return true;
        }

        protected virtual bool BeforeSave(object obj)
        {
            return true;
        }
    }
}
