using System;
using System.Windows.Input;
using Ixledor.Common.Wpf.Interfaces.ViewModels.Base;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// A view model that its view can close: OnClose raises Close once RequestCanClose allows it.
    /// </summary>
    public abstract class BaseClosableViewModel : BaseViewModel, IBaseClosableViewModel
    {
        private ICommand _closeCommand;

        public event EventHandler Close;

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(obj => OnClose(), obj => IsClosable));

        public bool IsClosable { get; set; } = true;

        public bool IsVerticallyStretched { get; protected set; }

        public bool IsHorizontallyStretched { get; protected set; }

        protected virtual void OnClose()
        {
            if (!RequestCanClose())
                return;

            Close?.Invoke(this, EventArgs.Empty);
        }

        protected virtual bool RequestCanClose()
        {
            return true;
        }
    }
}
