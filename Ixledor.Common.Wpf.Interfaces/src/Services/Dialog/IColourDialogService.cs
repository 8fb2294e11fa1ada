/*
 * Declares a colour chooser that takes IColourDialogArgs and returns a bool.
 */
using Ixledor.Common.Wpf.Interfaces.Arguments;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    public interface IColourDialogService
    {
        bool ChooseColour(IColourDialogArgs args);
    }
}
