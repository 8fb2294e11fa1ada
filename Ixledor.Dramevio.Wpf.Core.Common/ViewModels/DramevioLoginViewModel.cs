using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.Dialog;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Wpf.Core.Common.ViewModels
{
    /// <summary>
    /// The Dramevio login dialog: the common login view model under the launcher's application id,
    /// where the user logs on before the main application starts.
    /// </summary>
    public class DramevioLoginViewModel : LoginViewModel
    {
        public DramevioLoginViewModel(LoginArgs loginArgs, ILoginApplicationManager loginApplicationManager, object logoViewModel, byte[] companyLogoData)
            : base(loginArgs, DramevioApplicationGuid.DramevioLauncher.ToString(), loginApplicationManager, logoViewModel, companyLogoData)
        {
        }
    }
}
