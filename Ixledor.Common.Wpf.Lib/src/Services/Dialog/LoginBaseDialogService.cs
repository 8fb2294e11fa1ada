using System.Windows;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.ViewModels.Dialog;
using Ixledor.Common.Wpf.Lib.Views.Dialog;

namespace Ixledor.Common.Wpf.Lib.Services.Dialog
{
    /// <summary>
    /// Shows the login view in a window of its own, bound to a login view model.
    /// </summary>
    public class LoginBaseDialogService : ILoginDialogService
    {
        public bool Login(LoginArgs loginArgs, string applicationId, ILoginApplicationManager loginApplicationManager, string applicationName, object logoViewModel, byte[] companyLogoBytes)
        {
            var loginViewModel = new LoginViewModel(loginArgs, applicationId, loginApplicationManager, logoViewModel, companyLogoBytes);
            CreateLoginWindow(loginViewModel, applicationName).ShowDialog();
            return loginViewModel.DialogResult == true;
        }

        /// <summary>
        /// The window closes when the view model closes; closed by the user first, it gives the view
        /// model the result false.
        /// </summary>
        public static Window CreateLoginWindow(LoginViewModel loginViewModel, string applicationName)
        {
            var window = new Window
            {
                Content = new LoginView { ApplicationName = applicationName },
                DataContext = loginViewModel,
                Title = loginViewModel.Title,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            var isClosed = false;
            loginViewModel.Close += () => window.Dispatcher.Invoke(() =>
            {
                if (!isClosed)
                {
                    window.Close();
                }
            });
            window.Closing += loginViewModel.OnWindowClosing;
            window.Closed += (sender, e) =>
            {
                isClosed = true;
                if (loginViewModel.DialogResult == null)
                {
                    loginViewModel.DialogResult = false;
                }
            };
            return window;
        }
    }
}
