/*
 * Declares a dialog service with two bool-returning calls: one shows active items from
 * ActiveItemsArgs, and the other manages active items from an IActiveWorkData object.
 */
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    public interface IApplicationDialogService : IBaseDialogService
    {
        bool ShowActiveItems(ActiveItemsArgs args);

        bool ManageActiveItems(IActiveWorkData data);
    }
}
