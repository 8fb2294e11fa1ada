/*
 * Adds to IBaseDialogService an image crop step driven by IImageDialogArgs.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IImageDialogService : IBaseDialogService
    {
        bool CropImage(IImageDialogArgs args);
    }
}
