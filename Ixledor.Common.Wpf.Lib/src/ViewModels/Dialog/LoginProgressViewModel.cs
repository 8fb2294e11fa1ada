/*
 * Adds no members to BaseViewModel, so all of its state comes from the base type.
 */
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    public class LoginProgressViewModel : BaseViewModel
    {
    }
}
