/*
 * Declares a registry of escape commands keyed by an owning object, with operations to register
 * one, remove one and run the escape action.
 */
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{
    public interface IApplicationViewModelService
    {
        void RegisterEscapeCommand(object obj, ICommand command);

        void RemoveEscapeCommand(object obj);

        void RunEscaeAction();
    }
}
