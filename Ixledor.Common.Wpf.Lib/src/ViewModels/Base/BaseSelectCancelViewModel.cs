/*
 * Gives closable view models a select command; subclasses override RequestCanSelect to enable or
 * disable it and OnSelect to act on it.
 */
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    public abstract class BaseSelectCancelViewModel : BaseClosableViewModel
    {
        private ICommand _selectCommand;

        public ICommand SelectCommand
        {
            get
            {
                // Created on first read and cached, so later reads return the same command
                // instance.
                return _selectCommand ?? (_selectCommand = new RelayCommand(SelectAction, CanSelect));
            }
        }

        private void SelectAction(object obj)
        {
            OnSelect();
        }

        private bool CanSelect(object obj)
        {
            return RequestCanSelect();
        }

        protected virtual bool RequestCanSelect()
        {
            return true;
        }

        protected virtual void OnSelect()
        {
        }
    } 
}
