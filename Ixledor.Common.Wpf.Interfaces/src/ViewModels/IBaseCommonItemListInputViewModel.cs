/*
 * Declares delete, archive, reload and go-to-record commands for an item list, alongside a
 * settable UserPermissionLevel.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IBaseCommonItemListInputViewModel<TInterface>
        where TInterface : class, ICommonBusinessObject
    {
        UserPermissionLevel PermissionLevel { get; set; }

        ICommand DeleteCommand { get; }

        ICommand ArchiveCommand { get; }

        ICommand ReloadCommand { get; }

        ICommand GoToRecordCommand { get; }
    }
}
