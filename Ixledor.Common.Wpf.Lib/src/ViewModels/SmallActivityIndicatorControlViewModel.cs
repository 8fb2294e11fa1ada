/*
 * A view model that adds no members of its own to BaseViewModel.
 */
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class SmallActivityIndicatorControlViewModel : BaseViewModel
    {
        public SmallActivityIndicatorControlViewModel() : base()
        {
        }
    }
}
