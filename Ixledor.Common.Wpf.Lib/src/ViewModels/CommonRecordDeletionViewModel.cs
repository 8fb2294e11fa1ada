/*
 * Backs a delete-confirmation prompt with two commands that are created on first access and can
 * always execute. Delete raises Actioned with IsDeleteConfirmed true and Cancel raises it with
 * false, so a single subscriber handles both outcomes; the command parameter is ignored.
 */
using System;
using System.Windows.Input;
using Ixledor.Common.Lib.Arguments;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class CommonRecordDeletionViewModel : BaseViewModel , IBaseDeleteRecordViewModel
    {
        private ICommand _deleteCommand;
        private ICommand _cancelCommand;


        public event EventHandler<RecordDeletionArgs> Actioned;

        public ICommand DeleteCommand
        {
            get
            {
                return _deleteCommand ?? (_deleteCommand = new RelayCommand(DeleteAction, obj => true));
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(CancelAction, obj => true));
            }
        }

        private void CancelAction(object obj)
        {
            OnActioned(new RecordDeletionArgs{IsDeleteConfirmed = false});
        }

        private void DeleteAction(object obj)
        {
            OnActioned(new RecordDeletionArgs{IsDeleteConfirmed = true});
        }

        protected virtual void OnActioned(RecordDeletionArgs args)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            var handler = Actioned;
            handler?.Invoke(this, args);
        }
    }
}
