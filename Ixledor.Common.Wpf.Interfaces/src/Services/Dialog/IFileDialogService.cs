/*
 * Declares save-file, open-file and folder pickers that all take the same IFileOpenSaveDialogArgs
 * type and return a bool.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IFileDialogService
    {
        bool GetSaveFileName(IFileOpenSaveDialogArgs args);

        bool GetOpenFileName(IFileOpenSaveDialogArgs args);

        bool GetFolderLocation(IFileOpenSaveDialogArgs args);
    }
}
