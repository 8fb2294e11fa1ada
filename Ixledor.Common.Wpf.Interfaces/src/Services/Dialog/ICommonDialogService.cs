/*
 * Adds to IBaseDialogService a single-line text prompt driven by ITextDialogArgs, returning a
 * bool.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface ICommonDialogService : IBaseDialogService
    {
        bool GetTextLine(ITextDialogArgs args);
    }
}
