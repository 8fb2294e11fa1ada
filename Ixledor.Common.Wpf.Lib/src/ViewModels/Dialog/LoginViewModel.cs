/*
 * Drives a login dialog: it loads saved credentials from a file into a configuration view model,
 * shows a credentials view model for entry, and on login builds a Credential from both and hands
 * it to the application's login manager on a background task. CurrentViewModel switches between
 * the two child view models, and LoginSection tracks which section the dialog shows. Events from
 * the configuration view model copy the selected history entry into both children and reload the
 * user's profile image. A System.Timers timer, started whenever IsLoggingOn is set, raises
 * IsSlowToConnect and then IsSlowToConnectCheck in 7.5-second steps. Subclasses hook in through
 * OnLoginSuccess, UpdateCredential, LoginSectionChanged, LoadUserImage and MinimumPasswordLength.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Input;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Common.Managers;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Timer = System.Timers.Timer;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Dialog {
    public class LoginViewModel : WindowViewModel {
        /// <summary>
        /// Used by MinimumPasswordLength unless a subclass overrides it; a new password shorter
        /// than this is rejected before any login attempt.
        /// </summary>
        private const int DefaultMinimumPasswordLength = 8;
        /// <summary>
        /// Path of the file the login manager loads saved credentials from and reads history from;
        /// set once in the constructor.
        /// </summary>
        protected readonly string CredentialsFilePath;

        private readonly ILoginManager _loginManager;

        private bool _serverNameFocused;
        private bool _databaseNameFocused;
        private bool _userNameFocused;
        private bool _passwordFocused;
        /// <summary>
        /// Two-stage slow-connection flags set by OnCheckSlowLogin: IsSlowToConnect after the first
        /// timer tick, IsSlowToConnectCheck after the second.
        /// </summary>
        private bool _isSlowToConnect;
        private readonly LoginConfigurationViewModel _loginConfigurationViewModel;
        private readonly LoginCredentialsViewModel _loginCredentialsViewModel;
        private readonly ILoginApplicationManager _loginApplicationManager;
        private bool _isLoggingOn;
        private object _logoViewModel;
        private BaseViewModel _currentViewModel;
        private bool _canSavePassword;
        private bool _savePassword;
        private string _processMessage;
        private LoginSection _loginSection;
        private ICommand _backCommand;
        /// <summary>
        /// Maps a person id to a profile image file path; when it is null, no image is ever loaded.
        /// </summary>
        private readonly IDictionary<int, string> _profilePaths;
        private byte[] _personImageBytes;
        private bool _isSlowToConnectCheck;
        /// <summary>
        /// Null whenever no slow-login check is running; StartLoginSpeedTimer replaces it and
        /// KillLoginSpeedTimer clears it.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Person id whose image is currently in UserImageBytes, so LoadUserImage can skip
        /// rereading the file for the same person.
        /// </summary>
        private int? _imagePersonId;

        #region Constructors

        /// <summary>
        /// Order matters: the child view models and their event handlers must exist before
        /// AssignLogins fills the history, and LoginUsingInternet is set on the configuration view
        /// model before SetLoginView copies it into the credentials view model.
        /// </summary>
        public LoginViewModel(LoginArgs loginArgs, string applicationId, ILoginApplicationManager loginApplicationManager, object logoViewModel, byte[] companyLogoData = null) {
            _profilePaths = loginArgs.ProfilePaths;
            CredentialsFilePath = loginArgs.CredentialsFilePath;
            _canSavePassword = loginArgs.AllowPasswordSaving;
            _savePassword = loginArgs.SavePassword;
            // Saving is forced on for one fixed application id whatever loginArgs.SavePassword
            // says; any other id keeps the argument's value.
            _savePassword |= applicationId.EqualsNeutral("9E22F8F5-BE5C-45C9-983F-F261B908C2C2");

            _loginConfigurationViewModel = new LoginConfigurationViewModel(DeleteSelectedLoginCommand);
            _loginCredentialsViewModel = new LoginCredentialsViewModel(ConfigureCredentialsCommand, companyLogoData, _canSavePassword);
            _loginConfigurationViewModel.Close += OnConfigurationClose;
            _loginConfigurationViewModel.SelectedLoginConfigurationChanged += OnSelectedLoginConfigurationChanged;
            _loginConfigurationViewModel.LoginConfigurationChanged += OnLoginConfigurationChanged;


            LogoViewModel = logoViewModel;
            Title = "Login";

            // The manager comes from the container and receives the application id before
            // AssignLogins asks it to load credentials.
            _loginManager = IoC.Resolve<ILoginManager>();

            _loginApplicationManager = loginApplicationManager;

            _loginManager.ApplicationId = applicationId;

            _loginConfigurationViewModel.LoginUsingInternet = loginArgs.IsCloudLogin;

            AssignLogins();
            SetLoginView();

            // Startup progress messages published through the mediator are routed to
            // OnApplicationProcess from here on.
            IoC.Resolve<IMediatorMessageService>().Register<ApplicationStartupMediatorMessage>(this, OnApplicationProcess);
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new RelayCommand is built on each read, unlike BackCommand, which is created once and
        /// cached.
        /// </summary>
        public ICommand LoginCommand {
            get { return new RelayCommand(LoginAction, CanLogin); }
        }
        public ICommand DeleteSelectedLoginCommand {
            get { return new RelayCommand(DeleteSelectedLoginAction, CanDeleteSelectedLogin); }
        }
        public ICommand ConfigureCredentialsCommand {
            get {
                return new RelayCommand(ConfigureCredentialsAction, CanConfigureCredentials);
            }
        }
        public ICommand BackCommand {
            get {
                return _backCommand ?? (_backCommand = new RelayCommand(BackAction, CanBack));
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Switches the dialog to the configuration view; CanConfigureCredentials then disables
        /// this command while that view is current.
        /// </summary>
        private void ConfigureCredentialsAction(object obj) {
            CurrentViewModel = _loginConfigurationViewModel;
            LoginSection = LoginSection.Configuration;
        }
        /// <summary>
        /// Runs in two phases: new-password checks on the calling thread, each of which ends the
        /// action with a caution dialog, then the login itself on a background task. Afterwards
        /// either the dialog closes with a true result, or IsLoggingOn is cleared and the section
        /// is reset.
        /// </summary>
        protected async void LoginAction(object obj) {
            bool loginSuccess = false;

            if (LoginCredentialsViewModel.IsNewPasswordActive) {
                if (string.IsNullOrEmpty(LoginCredentialsViewModel.NewPassword)) {
                    MessageBoxService.ShowCautionDialog(LangManager.FindLanguage("Language.Message.Please_Specify_New_Password"));
                    return;
                }
              
                // The match is case-sensitive, so a new password must equal its repeat exactly,
                // letter case included.
                if (string.Compare(LoginCredentialsViewModel.NewPassword, LoginCredentialsViewModel.RepeatNewPassword, StringComparison.Ordinal) != 0) {
                    MessageBoxService.ShowCautionDialog(LangManager.FindLanguage("Language.Message.Your_Passwords_Must_Match"));
                    return;
                }

                // Example: with the default minimum of 8, a seven-character new password such as
                // "abcdefg" is rejected here.
                if(LoginCredentialsViewModel.NewPassword.Length < MinimumPasswordLength) {
                    MessageBoxService.ShowCautionDialog(LangManager.FindLanguage("Language.Message.Your_Password_Minimum_Length"));
                    return ;
                }
            }
            await System.Threading.Tasks.Task.Run(() => {
                {
                    // Setting this also clears the slow flags and starts the slow-connection
                    // timer.
                    IsLoggingOn = true;

                    try {
                        // The user name comes from the configuration view model when it has one,
                        // else from the credentials view model; the new password is sent only
                        // while the new-password fields are active.
                        var credentials = new Credential {
                            ServerName = _loginConfigurationViewModel.ServerName,
                            DatabaseName = _loginConfigurationViewModel.DatabaseName,
                            UserName = _loginConfigurationViewModel.UserName ?? _loginCredentialsViewModel.UserName,
                            Password = _loginCredentialsViewModel.Password,
                            AllowPasswordSaving = _loginCredentialsViewModel.CanSavePassword,
                            SavePassword = _loginCredentialsViewModel.SavePassword,
                            HostingEnvironmentType = _loginConfigurationViewModel.HostingEnvironmentType,
                            LoginUsingInternet = _loginConfigurationViewModel.LoginUsingInternet,
                            LoginUrl = _loginConfigurationViewModel.LoginUrl,
                            UrlPort = _loginConfigurationViewModel.UrlPort,
                            IsDefault = true,
                            DatabaseGuid = _loginConfigurationViewModel.DatabaseGuid,
                            PersonId = _loginConfigurationViewModel.PersonId,
                            UserId = _loginConfigurationViewModel.UserId,
                            ForceInternetDownload = _loginConfigurationViewModel.ForceInternetDownload,
                            NewPassword = LoginCredentialsViewModel.IsNewPasswordActive ? LoginCredentialsViewModel.NewPassword : null
                        };

                        // The application manager decides success. A false result or an exception
                        // leaves loginSuccess false, so the failure path below runs in both cases.
                        if (_loginApplicationManager.OnLogin(credentials)) {
                            KillLoginSpeedTimer();
                            OnLoginSuccess();
                            // When a wait handle is supplied, the task blocks up to 5 seconds for
                            // it to be signalled, then pauses 200 ms before the credential is
                            // stored.
                            if(LoginSuccessWaitHandler != null) {
                                LoginSuccessWaitHandler.WaitOne(5000);
                                Thread.Sleep(200);
                            }
                            // Only a successful login is saved through the login manager, and it
                            // is marked as the default entry.
                            _loginManager.AssignLogin(credentials, true);
                            loginSuccess = true;
                        } else {
                            loginSuccess = false;
                        }
                    } catch(Exception ex) {
                        Log.Exception(ex);
                        // The error dialog must be shown on the UI thread, so it is marshalled
                        // there from the background task.
                        DispatcherHelper.CheckInvokeOnUi(() => MessageBoxService.ShowErrorDialog(ex.Message));
                        IsLoggingOn = false;
                    }
                }
            });

            if(loginSuccess)
            {
                    DialogResult = true;
            }
            else
            {
                    DispatcherHelper.CheckInvokeOnUi(() => {
                    IsLoggingOn = false;
                    // A required password change sends the user to the Support section unless the
                    // login came from the launcher; any other failure returns to the Login
                    // section.
                    LoginSection = _loginApplicationManager.LogonSessionState == SessionState.PasswordChangeRequired && !LoginManager.IsLoginFromLauncher
                        ? LoginSection.Support
                        : LoginSection.Login;
                });
            }
        }
        /// <summary>
        /// Hook for subclasses, called on the background task right after a successful login and
        /// before the credential is saved.
        /// </summary>
        protected virtual void OnLoginSuccess() { }
        private void DeleteSelectedLoginAction(object obj) {
            // Runs only when CanDeleteSelectedLogin has found a selected history item; the history
            // is reloaded only if the manager reports that the removal succeeded.
            if(MessageBoxService.ShowConfirmationNoYesDialog($@"{"Are you sure you want to remove the selected login"} : {_loginConfigurationViewModel.SelectedLoginHistoryItem.DisplayName}?",
                "Remove Credential Confirmation")) {
                    if(_loginManager.RemoveLogin(_loginConfigurationViewModel.SelectedLoginHistoryItem)) {
                    FillLoginHistory();
                }
            }
        }
        private void BackAction(object obj) {
            SetLoginView();
        }
        /// <summary>
        /// Back is available only from the Configuration and Support sections, and returns to the
        /// credentials view.
        /// </summary>
        private bool CanBack(object obj) {
            return LoginSection == LoginSection.Configuration || LoginSection == LoginSection.Support;
        }
        /// <summary>
        /// Requires a password, server, database and user name, plus a URL and port for internet
        /// logins, a login manager, and the credentials view being shown. Even then it is false
        /// while a login is in progress.
        /// </summary>
        private bool CanLogin(object obj) {
            if(!string.IsNullOrEmpty(_loginCredentialsViewModel.Password) &&
                !string.IsNullOrEmpty(_loginConfigurationViewModel.ServerName) &&
                !string.IsNullOrEmpty(_loginConfigurationViewModel.DatabaseName) &&
                !string.IsNullOrEmpty(_loginConfigurationViewModel.UserName ?? _loginCredentialsViewModel.UserName) &&
                _loginApplicationManager != null &&
                (!_loginConfigurationViewModel.LoginUsingInternet || (!string.IsNullOrEmpty(_loginConfigurationViewModel.LoginUrl) && !string.IsNullOrEmpty(_loginConfigurationViewModel.UrlPort))) &&
                Equals(CurrentViewModel, _loginCredentialsViewModel)) {
                return !IsLoggingOn;
                }
            return false;
        }
        private bool CanDeleteSelectedLogin(object obj) {
            return _loginConfigurationViewModel.SelectedLoginHistoryItem != null;
        }
        private bool CanConfigureCredentials(object obj) {
            // Disabled while the configuration view is already current.
            return !Equals(_loginConfigurationViewModel, CurrentViewModel);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Optional; when set, LoginAction waits on it after a successful login before saving the
        /// credential.
        /// </summary>
        public AutoResetEvent LoginSuccessWaitHandler { get; set; }
        /// <summary>
        /// Subclasses override this to change the new-password length rule.
        /// </summary>
        public virtual int MinimumPasswordLength { get { return DefaultMinimumPasswordLength; } }
        public string ProcessMessage {
            get { return _processMessage; }
            set {
                _processMessage = value;
                OnPropertyChanged("ProcessMessage");
            }
        }
        public bool ServerNameFocused {
            get { return _serverNameFocused; }
            set {
                _serverNameFocused = value;
                OnPropertyChanged("ServerNameFocused");
            }
        }
        public bool DatabaseNameFocused {
            get { return _databaseNameFocused; }
            set {
                _databaseNameFocused = value;
                OnPropertyChanged("DatabaseNameFocused");
            }
        }
        public bool UserNameFocused {
            get { return _userNameFocused; }
            set {
                _userNameFocused = value;
                OnPropertyChanged("UserNameFocused");
            }
        }
        public bool PasswordFocused {
            get { return _passwordFocused; }
            set {
                _passwordFocused = value;
                OnPropertyChanged("PasswordFocused");
            }
        }
        /// <summary>
        /// Every assignment, true or false, resets both slow flags and restarts the 7.5-second
        /// timer.
        /// </summary>
        public bool IsLoggingOn {
            get { return _isLoggingOn; }
            set {
                _isLoggingOn = value;
                StartLoginSpeedTimer();
                OnPropertyChanged("IsLoggingOn");
            }
        }
        public bool IsSlowToConnect {
            get { return _isSlowToConnect; }
            set {
                _isSlowToConnect = value;
                OnPropertyChanged("IsSlowToConnect");
            }
        }
        public bool IsSlowToConnectCheck {
            get { return _isSlowToConnectCheck; }
            set {
                _isSlowToConnectCheck = value;
                OnPropertyChanged("IsSlowToConnectCheck");
            }
        }
        public object LogoViewModel {
            get { return _logoViewModel; }
            set {
                _logoViewModel = value;
                OnPropertyChanged("LogoViewModel");
            }
        }
        public BaseViewModel CurrentViewModel {
            get { return _currentViewModel; }
            set {
                _currentViewModel = value;
                OnPropertyChanged("CurrentViewModel");
            }
        }
        public LoginConfigurationViewModel LoginConfigurationViewModel {
            get {
                return _loginConfigurationViewModel;
            }
        }
        public LoginCredentialsViewModel LoginCredentialsViewModel {
            get {
                return _loginCredentialsViewModel;
            }
        }
        /// <summary>
        /// Assigning the current value does nothing, so LoginSectionChanged runs only on a real
        /// change.
        /// </summary>
        public LoginSection LoginSection {
            get { return _loginSection; }
            set {
                if(_loginSection == value) {
                    return;
                }
                _loginSection = value;
                OnPropertyChanged("LoginSection");
                LoginSectionChanged();
            }
        }
        public byte[] UserImageBytes {
            get {
                return _personImageBytes;
            }
            set {
                _personImageBytes = value;
                OnPropertyChanged("UserImageBytes");
            }
        }
        /// <summary>
        /// The value is pushed into the credentials view model before the local field so both stay
        /// in step; an equal value is ignored.
        /// </summary>
        public bool CanSavePassword {
            get { return _canSavePassword; }
            set {
                if(_canSavePassword == value) { return; }
                _loginCredentialsViewModel.CanSavePassword = value;
                _canSavePassword = value;
                OnPropertyChanged("CanSavePassword");
            }
        }
        /// <summary>
        /// Same pattern as CanSavePassword: the credentials view model is updated first and an
        /// equal value is ignored.
        /// </summary>
        public bool SavePassword {
            get { return _savePassword; }
            set {
                if(_savePassword == value) { return; }
                _loginCredentialsViewModel.SavePassword = value;
                _savePassword = value;
                OnPropertyChanged("SavePassword");
            }
        }
        /// <summary>
        /// Picks a caption by today's weekday; the default branch runs only for a value outside the
        /// seven DayOfWeek members.
        /// </summary>
        public string LogonCaption {
            get {
                switch(DateTime.Today.DayOfWeek) {
                    case DayOfWeek.Sunday:
                        return "God is smiling down on you";
                    case DayOfWeek.Monday:
                        return "It's going to be a great week";
                    case DayOfWeek.Tuesday:
                        return "We're just getting started";
                    case DayOfWeek.Wednesday:
                        return "Half way through";
                    case DayOfWeek.Thursday:
                        return "Nearly done";
                    case DayOfWeek.Friday:
                        return"Have a great weekend";
                    case DayOfWeek.Saturday:
                        return "What a star";
                    default:
                        return "Login";
                }
            }
        }
        /// <summary>
        /// True when saved history exists or the configuration view model reports valid
        /// credentials; SetLoginView uses it to decide whether to show the Login section.
        /// </summary>
        public bool HasAnyCredentials {
            get {
                return _loginConfigurationViewModel != null && 
                    (_loginConfigurationViewModel.LoginHistoryList.Count > 0 || _loginConfigurationViewModel.HasValidCredentials);
            }
        }
        public bool HasPastCredentials {
            get {
                return _loginConfigurationViewModel != null && 
                    _loginConfigurationViewModel.LoginHistoryList.Count > 0;
            }
        }

        #endregion      
        #region Login Speed Check
        /// <summary>
        /// Clears both slow flags, discards any running timer and starts a fresh one whose Elapsed
        /// handler runs on a thread-pool thread every 7500 ms.
        /// </summary>
        public void StartLoginSpeedTimer() {
            IsSlowToConnect = false;
            IsSlowToConnectCheck = false;
            KillLoginSpeedTimer();
            _timer = new Timer();
            _timer.Elapsed += OnCheckSlowLogin;
            _timer.Interval = 7500;
            _timer.Start();
        }
        /// <summary>
        /// Does nothing when no timer exists; otherwise it detaches the handler, stops the timer
        /// and drops the reference.
        /// </summary>
        public void KillLoginSpeedTimer() {
            if(_timer == null) { return; }
            _timer.Elapsed -= OnCheckSlowLogin;
            _timer.Stop();
            _timer = null;
        }
        /// <summary>
        /// Restarts the countdown of the current timer from zero without clearing the slow flags;
        /// does nothing when no timer exists.
        /// </summary>
        public void ResetLoginSpeedTimer() {
            if(_timer == null) { return; }
            _timer.Stop();
            _timer.Start();
        }

        #endregion


        #region User Process

        private void OnLoginCredentialsConfigurationChanged(ICredential credential) { }
        /// <summary>
        /// Rebuilds the history list from the credentials file. Each entry flagged IsDefault
        /// becomes the selection, so when several are flagged the last one wins.
        /// </summary>
        private void FillLoginHistory() {
            _loginConfigurationViewModel.ClearHistoryList();
            foreach(ICredential credential in _loginManager.GetLogins(CredentialsFilePath)) {
                _loginConfigurationViewModel.AddLoginHistoryItem(credential);
                if(credential.IsDefault) {
                    _loginConfigurationViewModel.SelectedLoginHistoryItem = credential;
                }
            }
            // With no saved logins the dialog opens on the Configuration section so the user can
            // enter server details.
            if(_loginConfigurationViewModel.LoginHistoryList.Count == 0) {
                LoginSection = LoginSection.Configuration;
            }
            // HasAnyCredentials is computed, so its change has to be raised by hand after the list
            // changes.
            OnPropertyChanged("HasAnyCredentials");
        }
        /// <summary>
        /// Copies the selected history entry into both child view models, or clears them when
        /// nothing is selected. The saved password is copied only when this view model both allows
        /// and requests saving; otherwise the password field is left unchanged.
        /// </summary>
        private void SetCurrentCredentials() {
            if(_loginConfigurationViewModel.SelectedLoginHistoryItem == null) {
                _loginConfigurationViewModel.ServerName = null;
                _loginConfigurationViewModel.DatabaseName = null;
                _loginCredentialsViewModel.UserName = null;
                _loginCredentialsViewModel.Password = null;
                _loginCredentialsViewModel.SavePassword = false;
                _loginConfigurationViewModel.LoginUsingInternet = false;
                _loginConfigurationViewModel.LoginUrl = null;
                _loginConfigurationViewModel.UrlPort = null;
            } else {
                _loginConfigurationViewModel.ServerName = _loginConfigurationViewModel.SelectedLoginHistoryItem.ServerName;
                _loginConfigurationViewModel.DatabaseName = _loginConfigurationViewModel.SelectedLoginHistoryItem.DatabaseName;
                _loginCredentialsViewModel.UserName = _loginConfigurationViewModel.SelectedLoginHistoryItem.UserName;
                if(_canSavePassword && _savePassword) {
                    _loginCredentialsViewModel.Password = _loginConfigurationViewModel.SelectedLoginHistoryItem.Password;
                }
                _loginCredentialsViewModel.SavePassword = _loginConfigurationViewModel.SelectedLoginHistoryItem.SavePassword;
                _loginConfigurationViewModel.LoginUsingInternet = _loginConfigurationViewModel.SelectedLoginHistoryItem.LoginUsingInternet;
                _loginConfigurationViewModel.LoginUrl = _loginConfigurationViewModel.SelectedLoginHistoryItem.LoginUrl;
                _loginConfigurationViewModel.UrlPort = _loginConfigurationViewModel.SelectedLoginHistoryItem.UrlPort;
            }
            OnPropertyChangedAll();
        }

        #endregion

        #region Events

        private void OnConfigurationClose(object sender, EventArgs e) {
            SetLoginView();
        }
        /// <summary>
        /// Does the same copy as SetCurrentCredentials, but also copies AllowPasswordSaving (null
        /// becomes false) and the hosting environment type. It sets the password to null instead of
        /// keeping it when saving is off, then reloads the profile image for the new selection.
        /// </summary>
        private void OnSelectedLoginConfigurationChanged(object sender, EventArgs e) {
            if(_loginConfigurationViewModel.SelectedLoginHistoryItem == null) {
                _loginConfigurationViewModel.ServerName = null;
                _loginConfigurationViewModel.DatabaseName = null;
                _loginCredentialsViewModel.UserName = null;
                _loginCredentialsViewModel.Password = null;
                _loginCredentialsViewModel.CanSavePassword = false;
                _loginCredentialsViewModel.SavePassword = false;
                _loginConfigurationViewModel.LoginUsingInternet = false;
                _loginConfigurationViewModel.LoginUrl = null;
                _loginConfigurationViewModel.UrlPort = null;
            } else {
                _loginConfigurationViewModel.ServerName = _loginConfigurationViewModel.SelectedLoginHistoryItem.ServerName;
                _loginConfigurationViewModel.DatabaseName = _loginConfigurationViewModel.SelectedLoginHistoryItem.DatabaseName;
                _loginCredentialsViewModel.UserName = _loginConfigurationViewModel.SelectedLoginHistoryItem.UserName;
                _loginCredentialsViewModel.Password = (_canSavePassword && _savePassword
                    ? _loginConfigurationViewModel.SelectedLoginHistoryItem.Password : null);
                _loginCredentialsViewModel.CanSavePassword = _loginConfigurationViewModel.SelectedLoginHistoryItem.AllowPasswordSaving.GetValueOrDefault();
                _loginCredentialsViewModel.SavePassword = _loginConfigurationViewModel.SelectedLoginHistoryItem.SavePassword;
                _loginConfigurationViewModel.HostingEnvironmentType = _loginConfigurationViewModel.SelectedLoginHistoryItem.HostingEnvironmentType;
                _loginConfigurationViewModel.LoginUsingInternet = _loginConfigurationViewModel.SelectedLoginHistoryItem.LoginUsingInternet;
                _loginConfigurationViewModel.LoginUrl = _loginConfigurationViewModel.SelectedLoginHistoryItem.LoginUrl;
                _loginConfigurationViewModel.UrlPort = _loginConfigurationViewModel.SelectedLoginHistoryItem.UrlPort;
            }
            LoadUserImage();
        }
        /// <summary>
        /// Lets a subclass react through UpdateCredential before the profile image is refreshed.
        /// </summary>
        private void OnLoginConfigurationChanged(ICredential credential) {
            UpdateCredential(credential);
            LoadUserImage();
        }
        protected virtual void UpdateCredential(ICredential credential) { }
        /// <summary>
        /// Handles startup messages from the mediator: ProcessMessage is set from a background
        /// task, and a caution dialog is marshalled to the UI thread only when the message asks for
        /// one.
        /// </summary>
        private async void OnApplicationProcess(object sender, ApplicationStartupMediatorMessage message) {
            await System.Threading.Tasks.Task.Run(() => {
                {
                    ProcessMessage = message.Message;
                    if(message.DisplayDialog) {
                        DispatcherHelper.CheckInvokeOnUi(() => MessageBoxService.ShowCautionDialog(message.Message));
                    }
                }
            });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Load must run before FillLoginHistory reads the logins, and focus is chosen only after
        /// the default entry has been selected.
        /// </summary>
        private void AssignLogins() {
            _loginManager.Load(CredentialsFilePath);
            FillLoginHistory();
            SetInitialFocus();
        }
        /// <summary>
        /// Focuses the first empty field of the selected entry, in the order server, database, user
        /// name, else password. For example, an entry with a server and database but no user name
        /// focuses the user name. Only the user name and password focus flags are mirrored into the
        /// credentials view model.
        /// </summary>
        private void SetInitialFocus() {
            if(_loginConfigurationViewModel.SelectedLoginHistoryItem == null || string.IsNullOrEmpty(_loginConfigurationViewModel.SelectedLoginHistoryItem.ServerName)) {
                ServerNameFocused = true;
            } else if(string.IsNullOrEmpty(_loginConfigurationViewModel.SelectedLoginHistoryItem.DatabaseName)) {
                DatabaseNameFocused = true;
            } else if(string.IsNullOrEmpty(_loginConfigurationViewModel.SelectedLoginHistoryItem.UserName)) {
                UserNameFocused = true;
            } else {
                PasswordFocused = true;
            }

            _loginCredentialsViewModel.IsPasswordFocused = PasswordFocused;
            _loginCredentialsViewModel.IsUserNameFocused = UserNameFocused;
        }
        /// <summary>
        /// Always returns to the credentials view, but sets the section to Login only when some
        /// credentials exist, so an empty history keeps the Configuration section set by
        /// FillLoginHistory.
        /// </summary>
        private void SetLoginView() {
            _loginCredentialsViewModel.LoginUsingInternet = _loginConfigurationViewModel.LoginUsingInternet;
            CurrentViewModel = _loginCredentialsViewModel;
            if(HasAnyCredentials) {
                LoginSection = LoginSection.Login;
            }
        }
        /// <summary>
        /// Returns null when there is no path map, no entry for the id, or no file at the path;
        /// otherwise it returns the file's bytes.
        /// </summary>
        private byte[] GetProfileImageBytesForUserId(int userId) {
            if(_profilePaths == null) { return null; }
            if(!_profilePaths.ContainsKey(userId)) { return null; }
            var profilePath = _profilePaths[userId];

            return !File.Exists(profilePath) ? null : FileIoHelper.GetBytesFromFile(profilePath);
        }
        /// <summary>
        /// Caches by person id: reselecting an entry for the same person, say id 42 after 42,
        /// returns early without rereading the file. A missing id clears the image, unless the
        /// cached id is already null.
        /// </summary>
        protected virtual void LoadUserImage() {
            var personId = LoginConfigurationViewModel?.SelectedLoginHistoryItem?.PersonId;

            if(_imagePersonId == personId) { return; }
            if(!personId.HasValue) {
                _imagePersonId = null;
                UserImageBytes = null;
                return;
            }
            _imagePersonId = personId.Value;
            UserImageBytes = GetProfileImageBytesForUserId(personId.Value);
        }
        /// <summary>
        /// Two-stage check: the first tick, 7.5 s after the start, sets IsSlowToConnect; the
        /// second, at 15 s, sets IsSlowToConnectCheck and stops the timer.
        /// </summary>
        private void OnCheckSlowLogin(object sender, EventArgs e) {
            if(IsSlowToConnect == false) {
                IsSlowToConnect = true;
            } else {
                if(IsSlowToConnectCheck == false) {
                    IsSlowToConnectCheck = true;
                    KillLoginSpeedTimer();
                }
            }
        }
        /// <summary>
        /// Hook for subclasses, called after LoginSection changes and its change notification has
        /// been raised.
        /// </summary>
        protected virtual void LoginSectionChanged() {
        }
        #endregion
    }
}
