using System.Windows;
using Ixledor.Common.Lib.Infrastructure.Language;
using Ixledor.Common.Managers;
using Ixledor.Common.Wpf.Lib.Services.Dialog;
using Ixledor.Dramevio.Launcher.ViewModels;
using Ixledor.Dramevio.Lib.Language;

namespace Ixledor.Dramevio.Launcher
{
    /// <summary>
    /// The launcher's start: the main view model logs the user on through the login window and
    /// launches the application; the launcher ends when the main view model closes.
    /// </summary>
    public partial class App : Application
    {
        private const string ApplicationName = "Dramevio 9 Launcher";

        private void OnStartup(object sender, StartupEventArgs e)
        {
            LoginManager.IsLoginFromLauncher = true;
            IxledorLangLoader.LoadFromEmbedded();
            DramevioLangLoader.LoadFromEmbedded();

            var mainApplicationViewModel = new MainApplicationViewModel();
            var loginWindow = LoginBaseDialogService.CreateLoginWindow(mainApplicationViewModel.DramevioLoginViewModel, ApplicationName);

            mainApplicationViewModel.Hide += () => Dispatcher.Invoke(loginWindow.Hide);
            mainApplicationViewModel.Close += () => Dispatcher.Invoke(Shutdown);

            loginWindow.Show();
        }
    }
}
