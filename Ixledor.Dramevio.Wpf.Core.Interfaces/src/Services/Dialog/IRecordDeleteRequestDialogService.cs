using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services.Dialog
{
    /// <summary>
    /// Service prompting the user to select/confirm/cancel a record delete request
    /// </summary>
    public interface IRecordDeleteRequestDialogService : IBaseDialogService
    {
        /// <summary>
        /// Shows the dialog for the user to select a reason for deleting the record
        /// </summary>
        /// <param name="args">The arguments</param>
        /// <returns>If the modal is canceled</returns>
        bool GetRecordDeleteRequest(RecordDeleteRequestArgs args);
    }
}
