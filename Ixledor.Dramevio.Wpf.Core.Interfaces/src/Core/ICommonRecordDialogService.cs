using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Wpf.Core.Lib.Arguments;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Core
{
    /// <summary> Manages the common dialogs used for records. </summary>
    public interface ICommonRecordDialogService : IBaseDialogService
    {
        /// <summary> Opens a dialog to select the record. </summary>
        /// <param name="args"> The arguments. </param>
        bool SelectRecord(CommonRecordArgs args);

        /// <summary>
        /// Returns the dialog result for a permission override request described by the arguments.
        /// </summary>
        bool GetPermissionOverrideApproval(PermissionOverrideArgs args);

        /// <summary> Gets the view model for the archive request modal. </summary>
        /// <returns> The view model. </returns>
        BaseViewModel GetArchiveRequestViewModel();

        /// <summary>
        /// Gets the view model for the delete request modal
        /// </summary>
        /// <param name="args">The record arguments</param>
        /// <returns>The view model</returns>
        BaseViewModel GetDeleteRequestViewModel(RecordDeleteRequestArgs args);

        /// <summary>
        /// Offers only the given attachment selection types and returns the one chosen, within the
        /// given file type group.
        /// </summary>
        AttachmentSelectionType ChooseAttachmentType(System.Collections.Generic.IEnumerable<AttachmentSelectionType> availableType, FileTypeGroup fileTypeGroup);

        /// <summary>
        /// Returns the dialog result; the selected attachment travels back through the arguments.
        /// </summary>
        bool SelectAttachment(DocumentSelectionArgs docargs);
    }
}
