/*
 * Edits one login configuration (server, database, user, and an optional internet host and port)
 * and keeps a history list of ICredential entries the user can pick from. Picking a history entry
 * copies its fields into the properties. Each change to server, database, user name or the
 * internet flag looks up a matching history entry and announces it through
 * LoginConfigurationChanged. Closing is allowed only when AreCredentialsValid passes; that check
 * also shows a caution listing the faulty fields and records the outcome in HasValidCredentials.
 * Callers fill the history through ClearHistoryList and AddLoginHistoryItem.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Customer;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog
{
    public class LoginConfigurationViewModel : BaseClosableViewModel
    {
        #region "Properties"
        /// <summary>
        /// This is the shortest host accepted when logging in over the internet: a LoginUrl of "ab"
        /// fails and "abc" passes.
        /// </summary>
        private const int MinFieldLength = 3;
        private string _urlPort;
        private string _loginUrl;
        private string _serverName;
        private string _databaseName;
        private bool _loginUsingInternet;
        private bool _forceInternetDownload;
        private readonly ObservableCollection<ICredential> _loginHistoryList;
        private ICredential _selectedLoginHistoryItem;
        private ICommand _runSpeedTestCommand;
        private int _personId;
        private int _userId;
        private string _userName;
        private string _usersFullName;
        private string _usersInitials;
        private Guid _databaseGuid;
        private HostingEnvironmentType? _hostingEnvironmentType;
        #endregion

        #region "Constructor"
        public LoginConfigurationViewModel(ICommand deleteSelectedLoginCommand)
        {
            // Stays false until a close request runs the validation, since nothing else sets it.
            HasValidCredentials = false;
            DeleteSelectedLoginCommand = deleteSelectedLoginCommand;
            _loginHistoryList = new ObservableCollection<ICredential>();
        }
        #endregion

        #region "Events"
        /// <summary>
        /// SelectedLoginConfigurationChanged fires once per history pick, after all fields are
        /// copied. LoginConfigurationChanged can fire several times during that same pick, and it
        /// also fires on manual edits.
        /// </summary>
        public event EventHandler SelectedLoginConfigurationChanged;
        public delegate void LoginCredentialChangedHandler(ICredential credential);

        public event LoginCredentialChangedHandler LoginConfigurationChanged;
        #endregion

        #region "Public Properties"
        public string UrlPort
        {
            get { return _urlPort; }
            set
            {
                _urlPort = value;
                OnPropertyChanged("UrlPort");
            }
        }

        public string LoginUrl
        {
            get { return _loginUrl; }
            set
            {
                _loginUrl = value;
                OnPropertyChanged("LoginUrl");
            }
        }

        public bool ForceInternetDownload
        {
            get { return _forceInternetDownload; }
            set
            {
                _forceInternetDownload = value;
                OnPropertyChanged("ForceInternetDownload");
            }
        }

        public Guid DatabaseGuid
        {
            get { return _databaseGuid; }
            set
            {
                _databaseGuid = value;
                OnPropertyChanged("DatabaseGuid");
            }
        }

        public HostingEnvironmentType? HostingEnvironmentType
        {
            get { return _hostingEnvironmentType; }
            set
            {
                _hostingEnvironmentType = value;
                OnPropertyChanged("HostingEnvironmentType");
            }
        }

        public string ServerName
        {
            get { return _serverName; }
            set
            {
                // Assigning the same server name again returns early, so no history lookup or
                // change event follows.
                if (value == _serverName) return;
                _serverName = value;
                OnLoginChanged();
                OnPropertyChanged("ServerName");
            }
        }

        public string DatabaseName
        {
            get { return _databaseName; }
            set
            {
                if (value == _databaseName) return;
                _databaseName = value;
                OnLoginChanged();
                OnPropertyChanged("DatabaseName");
            }
        }

        public int PersonId
        {
            get { return _personId; }
            set
            {
                if (value == _personId) return;
                _personId = value;
                OnPropertyChanged("PersonId");
            }
        }

        public int UserId
        {
            get { return _userId; }
            set
            {
                if (value == _userId) return;
                _userId = value;
                OnPropertyChanged("UserId");
            }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value == _userName) return;
                _userName = value;
                OnLoginChanged();
                OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// Switching the internet flag also triggers the history lookup, even though that lookup
        /// matches only on server, database and user name.
        /// </summary>
        public bool LoginUsingInternet
        {
            get { return _loginUsingInternet; }
            set
            {
                if (_loginUsingInternet == value) return;
                _loginUsingInternet = value;
                OnLoginChanged();
                OnPropertyChanged("LoginUsingInternet");
            }
        }

        public string UsersFullName
        {
            get { return _usersFullName; }
            set
            {
                _usersFullName = value;
                OnPropertyChanged("UsersFullName");
            }
        }

        public string UsersInitials
        {
            get { return _usersInitials; }
            set
            {
                _usersInitials = value;
                OnPropertyChanged("UsersInitials");
            }
        }

        public ObservableCollection<ICredential> LoginHistoryList => _loginHistoryList;

        /// <summary>
        /// The setter has no equality guard, so assigning the same item or null again still
        /// re-copies every field and raises the selection event.
        /// </summary>
        public ICredential SelectedLoginHistoryItem
        {
            get { return _selectedLoginHistoryItem; }
            set
            {
                _selectedLoginHistoryItem = value;
                OnPropertyChanged("SelectedLoginHistoryItem");
                SetCurrentCredentials();
                OnSelectedLoginChanged();
            }
        }

        public ICommand DeleteSelectedLoginCommand { get; }

        /// <summary>
        /// Created on first read and then cached, so every binding shares one command instance.
        /// </summary>
        public ICommand RunSpeedTestCommand => _runSpeedTestCommand ?? (_runSpeedTestCommand = new RelayCommand(RunSpeedTestAction));

        public bool HasValidCredentials { get; private set; }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Clearing the history leaves SelectedLoginHistoryItem and the current field values as
        /// they are.
        /// </summary>
        public void ClearHistoryList()
        {
            _loginHistoryList.Clear();
        }

        /// <summary>
        /// Duplicates are not checked; when two entries share server, database and user,
        /// OnLoginChanged reports whichever comes first in the list.
        /// </summary>
        public void AddLoginHistoryItem(ICredential login)
        {
            _loginHistoryList.Add(login);
        }

        #endregion

        #region "Private methods"
        /// <summary>
        /// Answers a close request with the validation result; the caution message is shown as a
        /// side effect each time validation fails.
        /// </summary>
        protected override bool RequestCanClose()
        {
            return AreCredentialsValid();
        }

        /// <summary>
        /// Checks every rule rather than stopping at the first failure, and joins one localized
        /// field label per failed rule with newlines. Host and port are checked only when
        /// LoginUsingInternet is set. Example: a blank server, a filled database, internet on,
        /// LoginUrl "host" and UrlPort "70000" give the server label, a newline, then the port
        /// label, and the method returns false.
        /// </summary>
        private bool AreCredentialsValid()
        {
            var isValid = true;
            var errorText = string.Empty;

            if (string.IsNullOrWhiteSpace(ServerName))
            {
                isValid = false;
                // The ?? keeps errorText an empty string when no label is found, so the later
                // checks still treat it as empty and add no leading newline.
                errorText = LangManager.FindLanguage("Language.SingleLine.Server_Name") ?? "";
            }

            if (string.IsNullOrWhiteSpace(DatabaseName))
            {
                isValid = false;
                if (errorText != string.Empty)
                {
                    errorText += "\n";
                }
                errorText += LangManager.FindLanguage("Language.SingleLine.Database_Name");
            }

            if (LoginUsingInternet)
            {
                if (string.IsNullOrWhiteSpace(LoginUrl) || LoginUrl.Length < MinFieldLength)
                {
                    isValid = false;
                    if (errorText != string.Empty)
                    {
                        errorText += "\n";
                    }
                    errorText += LangManager.FindLanguage("Language.SingleLine.Host");
                }

                int n;
                // A null, empty or non-numeric port fails TryParse; a parsed value outside 1 to
                // 65535, the TCP/UDP port range, also fails.
                if (!int.TryParse(UrlPort, out n) || n < 1 || n > 65535)
                {
                    isValid = false;
                    if (errorText != string.Empty)
                    {
                        errorText += "\n";
                    }
                    errorText += LangManager.FindLanguage("Language.SingleLine.Port");
                }
            }
            if (!isValid)
            {
                MessageBoxService.ShowCautionDialog(LangManager.FindLanguage("Language.Message.ConfigurationEmptyFields") + "\n\n" + errorText);
            }
            // The result is stored even when valid, so a later successful check clears an earlier
            // failure.
            HasValidCredentials = isValid;
            return isValid;
        }

        protected virtual void OnSelectedLoginChanged()
        {
            SelectedLoginConfigurationChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Matches history entries on server, database and user name by exact string equality. It
        /// passes the first match, or null when none matches, to LoginConfigurationChanged. While
        /// SetCurrentCredentials copies a new entry field by field, these intermediate lookups can
        /// hit a different entry, or none, before the last one settles.
        /// </summary>
        protected virtual void OnLoginChanged()
        {
            var credential = _loginHistoryList.FirstOrDefault(db => db.ServerName == ServerName && db.DatabaseName == DatabaseName && db.UserName == UserName);

            LoginConfigurationChanged?.Invoke(credential);
        }

        /// <summary>
        /// Fields are copied one by one through the property setters, so each changed key field
        /// raises its own OnLoginChanged before the final event reports the chosen entry itself. A
        /// null selection resets every field to null, zero or false and reports null.
        /// </summary>
        private void SetCurrentCredentials()
        {
            #region "Security"
            if (SelectedLoginHistoryItem == null)
            {
                ServerName = null;
                DatabaseName = null;
                HostingEnvironmentType = null;
                LoginUsingInternet = false;
                PersonId = 0;
                UserId = 0;
                UserName = null;
                UsersFullName = null;
                LoginUrl = null;
                UrlPort = null;
                UsersInitials = null;
                ForceInternetDownload = false;
                LoginConfigurationChanged?.Invoke(null);
                return;
            }

            ServerName = SelectedLoginHistoryItem.ServerName;
            DatabaseName = SelectedLoginHistoryItem.DatabaseName;
            HostingEnvironmentType = SelectedLoginHistoryItem.HostingEnvironmentType;
            LoginUsingInternet = SelectedLoginHistoryItem.LoginUsingInternet;
            PersonId = SelectedLoginHistoryItem.PersonId;
            UserId = SelectedLoginHistoryItem.UserId;
            UserName = SelectedLoginHistoryItem.UserName;
            UsersFullName = SelectedLoginHistoryItem.UsersFullName;
            LoginUrl = SelectedLoginHistoryItem.LoginUrl;
            UrlPort = SelectedLoginHistoryItem.UrlPort;
            UsersInitials = SelectedLoginHistoryItem.UsersInitials;
            ForceInternetDownload = SelectedLoginHistoryItem.ForceInternetDownload;
            LoginConfigurationChanged?.Invoke(SelectedLoginHistoryItem);
            #endregion
        }
        #endregion

        #region "Command Handling"
        /// <summary>
        /// Opens a fixed speed test web address through the operating system's default handler; the
        /// command parameter is ignored.
        /// </summary>
        private void RunSpeedTestAction(object obj)
        {
            Process.Start(@"http://www.speedtest.net/");
        }
        #endregion
    }
}
