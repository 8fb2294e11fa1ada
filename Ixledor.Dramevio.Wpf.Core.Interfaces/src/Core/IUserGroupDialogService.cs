/*
 * Declares a dialog service whose single Select call takes UserGroupDialogArgs and returns a bool.
 */
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Core
{
    public interface IUserGroupDialogService : IBaseDialogService
    {
        bool Select(UserGroupDialogArgs args);
    }
}
