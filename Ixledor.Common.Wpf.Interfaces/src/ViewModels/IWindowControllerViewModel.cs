/*
 * Declares a view model that holds its close and show actions as settable delegates, along with a
 * close command and a Close method.
 */
using System;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IWindowControllerViewModel : IBaseViewModel
    {
        Action CloseWindowAction { get; set; }

        Action ShowWindowAction { get; set; }

        ICommand CloseCommand { get; }

        void Close();
    }
}
