using System.Windows;
using System.Windows.Controls;
using Ixledor.Common.Wpf.Lib.ViewModels.Dialog;

namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : UserControl
    {
        #region Constructors

        public LoginView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes TxTApplicationName directly, so this is not a bindable dependency
        /// property.
        /// </summary>
        public string ApplicationName
        {
            get => TxTApplicationName.Text;
            set => TxTApplicationName.Text = value;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A password box does not bind, so its text is handed to the login view model as typed; the
        /// new password's two boxes below likewise.
        /// </summary>
        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is LoginViewModel loginViewModel)
            {
                loginViewModel.LoginCredentialsViewModel.Password = PasswordBox.Password;
            }
        }

        private void OnNewPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is LoginViewModel loginViewModel)
            {
                loginViewModel.LoginCredentialsViewModel.NewPassword = NewPasswordBox.Password;
            }
        }

        private void OnRepeatNewPasswordChanged(object sender, RoutedEventArgs e)
        {
            if (DataContext is LoginViewModel loginViewModel)
            {
                loginViewModel.LoginCredentialsViewModel.RepeatNewPassword = RepeatNewPasswordBox.Password;
            }
        }

        #endregion
    }
}
