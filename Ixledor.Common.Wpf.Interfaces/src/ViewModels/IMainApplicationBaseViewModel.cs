/*
 * Declares the main window view model: status text, an exit command, the current tool view model
 * and an observable collection of menu items.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IMainApplicationBaseViewModel : IWindowControllerViewModel, IBaseViewModel
    {
        string CurrentStatusText { get; set; }

        ICommand ExitCommand { get; }

        IToolBaseViewModel CurrentViewModel { get; set; }

        ObservableCollection<IMenuItemViewModel> MenuItems { get; }
    }
}
