/*
 * Holds the fields of a login dialog: user name, password, an optional new password with its
 * repeat, and focus and option flags the view binds to. The matching setters refresh the derived
 * flags HasPassword, HasNewPassword and HasRepeatNewPassword. SavePassword can be true only while
 * saving passwords is allowed. The logo bytes and the configure command are fixed at construction.
 */
using System;
using System.Windows.Input;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    public class LoginCredentialsViewModel : BaseClosableViewModel
    {
        #region "Fields"
        private string _userName;
        private string _password;
        private bool _savePassword;
        private bool _isPasswordFocused;
        private bool _isUserNameFocused;
        private bool _loginUsingInternet;
        private bool _canSavePassword;
        private string _newPassword;
        private string _repeatNewPassword;
        private bool _isNewPasswordActive;
        #endregion
        #region "Ctor"
        /// <summary>
        /// canSavePassword is stored in the field first, so the permission is already in place when
        /// any later SavePassword assignment is checked against it.
        /// </summary>
        public LoginCredentialsViewModel(ICommand configureCredentialsCommand, byte[] companyLogoData, bool canSavePassword)
        {
            _canSavePassword = canSavePassword;
            ConfigureCredentialsCommand = configureCredentialsCommand;
            CompanyLogoData = companyLogoData;
        }
        #endregion

        #region "Public Properties"
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                // HasPassword is computed from Password and has no setter, so this setter raises
                // its change notice as well; without that notice, a binding to HasPassword would
                // not refresh.
                _password = value;
                OnPropertyChanged("HasPassword");
                OnPropertyChanged("Password");
            }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                _newPassword = value;
                OnPropertyChanged("HasNewPassword");
                OnPropertyChanged("NewPassword");
            }
        }

        public string RepeatNewPassword
        {
            get { return _repeatNewPassword; }
            set
            {
                _repeatNewPassword = value;
                OnPropertyChanged("HasRepeatNewPassword");
                OnPropertyChanged("RepeatNewPassword");
            }
        }

        /// <summary>
        /// Both flags treat null and an empty string alike, so an entry made only of whitespace
        /// still counts as present.
        /// </summary>
        public bool HasRepeatNewPassword => !String.IsNullOrEmpty(RepeatNewPassword);
        public bool HasNewPassword => !String.IsNullOrEmpty(NewPassword);

        public bool IsNewPasswordActive
        {
            get { return _isNewPasswordActive; }
            set
            {
                _isNewPasswordActive = value;
                OnPropertyChanged("IsNewPasswordActive");
            }
        }


        public bool SavePassword
        {
            get
            {
                return _savePassword;
            }
            set
            {
                // While saving is disallowed, any assignment stores false; for example, setting
                // true while CanSavePassword is false leaves SavePassword false. Turning
                // CanSavePassword off later does not reset a value already stored.
                _savePassword = !_canSavePassword ? false : value;
                OnPropertyChanged("SavePassword");
            }
        }

        public bool CanSavePassword
        {
            get { return _canSavePassword; }
            set
            {
                _canSavePassword = value;
                OnPropertyChanged("CanSavePassword");
            }
        }

        public bool IsPasswordFocused
        {
            get { return _isPasswordFocused; }
            set
            {
                _isPasswordFocused = value;
                OnPropertyChanged("IsPasswordFocused");
            }
        }

        public bool IsUserNameFocused
        {
            get { return _isUserNameFocused; }
            set
            {
                _isUserNameFocused = value;
                OnPropertyChanged("IsUserNameFocused");
            }
        }

        public byte[] CompanyLogoData { get; }

        public bool LoginUsingInternet
        {
            get { return _loginUsingInternet; }
            set
            {
                _loginUsingInternet = value;
                OnPropertyChanged("LoginUsingInternet");
            }
        }

        public ICommand ConfigureCredentialsCommand { get; }

        /// <summary>
        /// Reads the current password each time and keeps no state of its own.
        /// </summary>
        public bool HasPassword => !String.IsNullOrEmpty(Password);

        #endregion
    }
}
