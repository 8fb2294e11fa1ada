using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Wpf.Interfaces.ViewModels;

namespace Ixledor.Common.Wpf.Interfaces.Services.Dialog
{
    /// <summary>
    /// Shows the login window and drives authentication through the supplied manager.
    /// </summary>
    public interface ILoginDialogService
    {
        /// <summary>
        /// Opens the Logon Window and handles the logon.
        /// </summary>
        /// <returns>Returns false if the login was cancelled entire program execution should end.</returns>
        bool Login(LoginArgs loginArgs, string applicationId, ILoginApplicationManager loginApplicationManager, string applicationName, object logoViewModel, byte[] companyLogoBytes);
    }
}
