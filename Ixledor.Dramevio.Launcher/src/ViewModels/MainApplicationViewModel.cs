/*
 * Runs the launcher's login and launch flow. The constructor fills the IoC container, builds the
 * login view model with this class as its login manager, and routes startup messages to the login
 * screen. OnLogin opens a named-pipe server, logs on to the database, stores a clone of the
 * credentials and ends the session. It then either starts the main application at once or, when an
 * update is needed, downloads it on a background thread, updates the Word and Outlook add-ins and
 * the management utility, and launches. A DialogClosed command arriving over the pipe hides and
 * closes the window; LoginClosed closes it when log-on did not succeed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Infrastructure.Logging.NLogImplementation;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Resources;
using Ixledor.Common.Lib;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.DependencyResolver;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Manager;
using Ixledor.Common.Lib.Infrastructure.Mediator;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Managers;
using Ixledor.Common.Wpf.Interfaces.Services.Dialog;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib;
using Ixledor.Common.Wpf.Lib.Resources;
using Ixledor.Common.Wpf.Lib.Services.Dialog;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;
using Ixledor.Integrations.Microsoft.Word.Helpers;
using Ixledor.Dramevio.BusinessLogic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Bootstrapper.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Bootstrapper.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.NamedPipes.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Services;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.NamedPipes;
using Ixledor.Dramevio.Mediator;
using Ixledor.Dramevio.Services;
using Ixledor.Dramevio.Wpf.Core.Common.Services.Dialog;
using Ixledor.Dramevio.Wpf.Core.Common.ViewModels;
using Ixledor.Dramevio.Common.NamedPipes.Lib.BusinessLogic;
using StaticUserProxy = Ixledor.Common.BusinessObjects.StaticUserProxy;

namespace Ixledor.Dramevio.Launcher.ViewModels
{
    public sealed class MainApplicationViewModel : WindowViewModel, ILoginApplicationManager
    {
        #region Fields

        private const bool RequiresDramevio = false;

        /// <summary>
        /// OnLogin passes this to DramevioDatabaseConnection to identify the caller when logging
        /// on.
        /// </summary>
        private readonly DramevioApplicationId _applicationId = DramevioApplicationId.DramevioLauncher;

        /// <summary>
        /// Backing field for DramevioBootstrapper; it stays null until that property is first read.
        /// </summary>
        private IDramevioBootstrapper _dramevioBootstrapper;

        /// <summary>
        /// A new server is assigned on every OnLogin call, and its handlers are attached there.
        /// </summary>
        private IDramevioNamedPipeServer _dramevioNamedPipeServer;

        /// <summary>
        /// Holds the result of the last log-on. LoginClosed reads it to decide whether closing the
        /// login screen also closes the window.
        /// </summary>
        private SessionState _sessionState;

        /// <summary>
        /// Assigned inside SetUpIoc to the same instance that is registered in IoC, so the
        /// constructor's subscription and the bootstrapper use one service.
        /// </summary>
        private IDramevioMediatorMessageService _dramevioMediatorMessageService;

        /// <summary>
        /// Only read when the bootstrapper is first built, so changing it after that has no effect.
        /// </summary>
        private bool _forceInternetDownload;

        #endregion

        #region Properties

        public DramevioLoginViewModel DramevioLoginViewModel { get; }

        /// <summary>
        /// Reads and writes the same field OnLogin sets, so a value written here changes the
        /// outcome of LoginClosed.
        /// </summary>
        public SessionState LogonSessionState
        {
            get => _sessionState;
            set => _sessionState = value;
        }

        /// <summary>
        /// On first read this resolves four services from IoC and captures the current
        /// _forceInternetDownload; later reads return the cached instance. Those services must
        /// therefore be resolvable by the time it is first read.
        /// </summary>
        private IDramevioBootstrapper DramevioBootstrapper =>
            _dramevioBootstrapper ?? (_dramevioBootstrapper = DramevioBootstrapperSelector.GetBootstrapper(IoC.Resolve<IIxledorHttpClientWrapper>(), IoC.Resolve<IGlobalSettingManager>(), IoC.Resolve<IApplicationDataManager>(), IoC.Resolve<IDramevioMediatorMessageService>(), _forceInternetDownload));

        #endregion

        #region Constructor

        public MainApplicationViewModel()
        {
            // Sets the login manager mode before the container and the login view model are
            // created.
            ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Login);

            // SetUpIoc assigns _dramevioMediatorMessageService. The Register call at the end of
            // the constructor depends on that field, so the order matters. SetUpIoc's return value
            // is ignored.
            SetUpIoc();

            // The login view model takes its stored-credentials file path from here.
            var loginArgs = new LoginArgs
            {
                CredentialsFilePath = ApplicationDataManager.LoginCredentialsFilePath,
            };

            // Passing this as the login manager is how OnLogin gets called. The wait handle starts
            // unsignalled and is set only when the pipe reports DialogClosed.
            DramevioLoginViewModel = new DramevioLoginViewModel(loginArgs, this, null, null)
            {
                LoginSuccessWaitHandler = new AutoResetEvent(false),
            };
            // LoginClosed ignores its sender and arguments.
            DramevioLoginViewModel.Close += () => LoginClosed(this, EventArgs.Empty);

            // Each startup message's text becomes the login screen's ProcessMessage.
            _dramevioMediatorMessageService.Register<ApplicationStartupMediatorMessage>(this, OnApplicationStartupMediatorMessage);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns false when log-on fails, after ending the session. Otherwise it returns
        /// BootstrapDramevio's result, which is true even if the background download later fails.
        /// </summary>
        public bool OnLogin(ICredential credential)
        {
            _dramevioNamedPipeServer =
                new DramevioNamedPipeServer(DramevioNamedPipeTarget.DramevioManagementUtility, credential.UserName, true);

            _dramevioNamedPipeServer.LoginProgressMessage += OnDramevioNamedPipeServerNewLoginProgressMessage;
            _dramevioNamedPipeServer.ApplicationCommand += OnDramevioNamedPipeServerApplicationCommand;

            // The database connection is local to this call; only its log-on result and error
            // message are used.
            DramevioDatabaseConnection dbConnection = new DramevioDatabaseConnection(IoC.Resolve<IIxledorHttpClientWrapper>(), _applicationId, DramevioApplicationGuid.DramevioLauncher, false);

            _sessionState = dbConnection.LogOn(credential, true, true);

            // Any result other than Success fails. A PasswordPeriodExpired result fails silently;
            // every other failure, such as a refused log-on, shows dbConnection's error text
            // first.
            if (_sessionState != SessionState.Success)
            {
                if (_sessionState != SessionState.PasswordPeriodExpired)
                {
                    // Shows the error dialog through the UI dispatcher helper.
                    DispatcherHelper.CheckInvokeOnUi(() => IoC.Resolve<IMessageDialogService>().ShowErrorDialog(dbConnection.ErrorMessage));
                }

                KillSession();
                return false;
            }

            var userManager = IoC.Resolve<IUserManager>();
            if (userManager.CurrentUser == null)
            {
                userManager.Select(null);
            }

            // LaunchDramevio later encodes this stored copy into the started process's arguments.
            StaticUserProxy.UserProxy.LoginCredentials = credential.Clone(true, false);

            // Ends the session that LogOn opened. The launched application receives the
            // credentials through its command line rather than through this session.
            KillSession();
            // This must come before BootstrapDramevio, which is the first reader of
            // DramevioBootstrapper. That way the lazily built bootstrapper picks up the user's
            // choice.
            _forceInternetDownload = credential.ForceInternetDownload;

            return BootstrapDramevio();
        }

        /// <summary>
        /// Does nothing when no ISessionItemManager is registered, so a log-on failure before any
        /// session exists still returns cleanly.
        /// </summary>
        private void KillSession()
        {
            if (IoC.IsRegistered<ISessionItemManager>())
            {
                IoC.Resolve<ISessionItemManager>().TerminateSession();
            }
        }

        private void OnApplicationStartupMediatorMessage(object sender, ApplicationStartupMediatorMessage applicationStartupMediatorMessage)
        {
            DramevioLoginViewModel.ProcessMessage = applicationStartupMediatorMessage.Message;
        }

        /// <summary>
        /// Closes when there is no static data proxy or log-on did not succeed. After a successful
        /// log-on the window stays open until the pipe reports DialogClosed.
        /// </summary>
        private void LoginClosed(object sender, EventArgs e)
        {
            if (DataProxy.StaticDataProxy == null || _sessionState != SessionState.Success)
            {
                OnClose();
            }
        }

        /// <summary>
        /// Ignores all commands except DialogClosed. For that command it hides the window, releases
        /// anything waiting on LoginSuccessWaitHandler, and waits for a dialog result before
        /// closing.
        /// </summary>
        private void OnDramevioNamedPipeServerApplicationCommand(ApplicationCommandType command)
        {
            if (command == ApplicationCommandType.DialogClosed)
            {
                OnHide();
                DramevioLoginViewModel.LoginSuccessWaitHandler.Set();
            
                // Polls every 200 ms with no timeout, so the calling thread does not return until
                // DialogResult is non-null.
                while (DramevioLoginViewModel.DialogResult == null)
                {
                    Thread.Sleep(200);
                }
                OnClose();
            }
        }

        /// <summary>
        /// Relays pipe progress text to the same ProcessMessage that startup mediator messages
        /// update.
        /// </summary>
        private void OnDramevioNamedPipeServerNewLoginProgressMessage(string message)
        {
            DramevioLoginViewModel.ProcessMessage = message;
        }

        /// <summary>
        /// Returns false when the email settings file is missing. Otherwise it returns true only
        /// when both the server name and the database name saved for the add-in match those of the
        /// ICredential resolved from IoC.
        /// </summary>
        private bool IsOutlookAddInConfiguredForCurrentDatabase()
        {
            if (!File.Exists(ApplicationDataManager.EmailSettingCredentialsFilePath))
            {
                return false;
            }

            // Uses the same identifier string as the LoginManager registered in SetUpIoc.
            OutlookAddinLoginManager loginManager = new OutlookAddinLoginManager("E95A4DF2-9955-4BC2-813C-387BD98D37A9", ApplicationDataManager.EmailSettingCredentialsFilePath);
            loginManager.Load();
            var credential = IoC.Resolve<ICredential>();
            return loginManager.OutlookAddinCredential.ServerName == credential.ServerName && loginManager.OutlookAddinCredential.DatabaseName == credential.DatabaseName;
        }

        private void BootstrapWordAddIn()
        {
            // When Word is not installed, nothing is queried or downloaded.
            if (!Ixledor.Integrations.Microsoft.Word.InteropWrapper.Classes.Application.IsInstalled)
            {
                return;
            }

            var wordAddinExecutable = DramevioBootstrapper.GetWordAddIn();

            if (wordAddinExecutable == null)
            {
                return;
            }

            // Downloads dependencies and re-applies the add-in only when an update is required;
            // otherwise the existing add-in is left alone.
            if (wordAddinExecutable.IsUpdateRequired)
            {
                //Download Dependencies
                DramevioBootstrapper.DownloadApplicationExecutableDependencies(wordAddinExecutable.DependenciesFileName, null);

                // The add-in manifest is expected in the application folder under the fixed name
                // Dramevio9.WordAddin.vsto.
                WordAddInHelper.ApplyAddIn(Path.Combine(IoC.Resolve<IApplicationDataManager>().DramevioApplicationFolderPath, "Dramevio9.WordAddin.vsto"));
            }
        }

        private void BootstrapOutlookAddIn()
        {
            // No Outlook add-in from the bootstrapper means nothing is done.
            var outlookAddIn = DramevioBootstrapper.GetOutlookAddIn();

            if (outlookAddIn == null)
            {
                return;
            }

            var isConfiguredForCurrentDb = IsOutlookAddInConfiguredForCurrentDatabase();
            // For example, an add-in saved for another database gives false here. No caution is
            // shown, but the dependencies are still downloaded below if an update is required.
            var isConfiguredAddInUpdateRequired = isConfiguredForCurrentDb && outlookAddIn.IsUpdateRequired;

            if (Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes.Application.IsOutlookWindowAvailable &&
                isConfiguredAddInUpdateRequired)
            {
                // The Outlook instance created here is used only to inspect loaded add-ins, and it
                // is quit after the caution is shown.
                var outlookApplication = Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes.Application.Create(true, false);

                if (outlookApplication.ComAddIns.FirstOrDefault(o => o.ProgId == "Dramevio9.OutlookAddIn") != null)
                {
                    // The login speed timer is stopped around the modal caution dialog and
                    // restarted after it.
                    DramevioLoginViewModel.KillLoginSpeedTimer();

                    DispatcherHelper.CheckInvokeOnUi(() => MessageBoxService.ShowCautionDialog(LangManager.FindLanguage("Language.Message.OutlookAddInUpdate")));

                    DramevioLoginViewModel.StartLoginSpeedTimer();

                    outlookApplication.Quit();
                }
            }

            // Runs whether or not the Outlook prompt above was shown.
            if (outlookAddIn.IsUpdateRequired)
            {
                // Download Dependencies
                DramevioBootstrapper.DownloadApplicationExecutableDependencies(outlookAddIn.DependenciesFileName, null);
            }
        }

        /// <summary>
        /// IMU should only be downloaded, but never launched. Ever.
        /// </summary>
        private async void BootstrapImu()
        {
            // Finds the management utility by a case-insensitive match on its file name and uses
            // the first match; if there is none, nothing happens.
            var imuExecutable = DramevioBootstrapper.GetApplicationExecutables().FirstOrDefault(o => o.ExecutableFileName.Equals("DramevioManagementUtility.exe", StringComparison.InvariantCultureIgnoreCase));

            if (imuExecutable == null)
            {
                return;
            }

            if (imuExecutable.IsUpdateRequired)
            {
                // Download Dependencies
                await Task.Run(() => DramevioBootstrapper.DownloadApplicationExecutableDependencies(imuExecutable.DependenciesFileName, null));
            }
        }

        private bool BootstrapDramevio()
        {
            // The timer starts before the update check, so the check and any download fall inside
            // the timed span.
            DramevioLoginViewModel.StartLoginSpeedTimer();

            Log.Info("Resolving bootstrapper");

            // Runs on the calling thread; if this is the first read, it also builds the
            // bootstrapper.
            if (DramevioBootstrapper.IsUpdateRequired())
            {
                Log.Info("dramevio9 update required");
                UpdateAndLaunchDramevio();
            }
            else
            {
                Log.Info("No dramevio9 update required");
                LaunchDramevio();
            }

            return true;
        }

        /// <summary>
        /// This is async void, so BootstrapDramevio returns true before the download finishes.
        /// Exceptions raised after the first await are not returned to the caller: the one that
        /// stops the download (such as the Ixledor API's refusal) is shown in an error dialog, as a
        /// refused log-on is. If DownloadDramevio returns false or throws, nothing is launched.
        /// </summary>
        private async void UpdateAndLaunchDramevio()
        {
            Log.Info("Bootstrapping dramevio9");
            bool downloaded;
            try
            {
                // The download runs on the thread pool. A false result launches nothing and shows
                // no dialog.
                downloaded = await Task.Run(() => DramevioBootstrapper.DownloadDramevio());
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
                DispatcherHelper.CheckInvokeOnUi(() => IoC.Resolve<IMessageDialogService>().ShowErrorDialog(ex.Message));
                return;
            }

            if (downloaded)
            {
                Log.Info("Bootstrapping the dramevio9 Add-in for Microsoft Word");
                // The add-ins are updated in this fixed order, all after the main download
                // succeeds.
                BootstrapWordAddIn();

                Log.Info("Bootstrapping the dramevio9 Add-in for Microsoft Outlook");
                BootstrapOutlookAddIn();
                // BootstrapImu is async void and is not awaited. LaunchDramevio may therefore
                // start while the management utility's dependencies are still downloading.
                BootstrapImu();

                LaunchDramevio();
            }
        }

        /// <summary>
        /// Starts the executable with the bootstrapper's folder as its working directory. The
        /// arguments are a Base64 form of the credentials stored by OnLogin together with the
        /// executable path, so OnLogin must have set LoginCredentials first.
        /// </summary>
        private void LaunchDramevio()
        {
            Log.Info("Launching dramevio9");
            Process.Start(new ProcessStartInfo
            {
                FileName = DramevioBootstrapper.DramevioApplicationFilePath,
                Arguments = Credential.CredentialAsBase64(StaticUserProxy.UserProxy.LoginCredentials, DramevioBootstrapper.DramevioApplicationFilePath),
                WorkingDirectory = DramevioBootstrapper.DramevioApplicationFolderPath,
            });
        }

        /// <summary>
        /// Initializes the container from a resolver named by a type string and then registers
        /// services in order. If one throws, it logs the exception and reports it through the
        /// exception dialog service, but only when that service was registered before the failure,
        /// and returns false.
        /// </summary>
        private bool SetUpIoc()
        {
            IoC.InitializeWith(new DependencyResolverFactory("Ixledor.Common.Infrastructure.DependencyInjection.Unity.UnityDependencyResolver, Ixledor.Unity"));
            try
            {
                // Logs are written under the root folder, in "dramevio 9 Launcher", then "Logs".
                IoC.Register<ILog>(new NLogWrapper(Path.Combine(ApplicationDataManager.Dramevio9RootFolder, "dramevio 9 Launcher", "Logs"), true));

                IoC.Register<IExceptionMessageDialogService>(new ExceptionMessageDialogService());

                // A single HTTP client with default proxy settings and debug logging is shared by
                // OnLogin and the bootstrapper.
                IoC.Register<IIxledorHttpClientWrapper, IxledorHttpClientWrapper>(LifetimeType.Singleton, new ProxySetting(), LogLevel.Debug);

                IoC.Register<IMediatorMessageService>(new MediatorMessageService());
                IoC.Register<ILoginManager>(new LoginManager("E95A4DF2-9955-4BC2-813C-387BD98D37A9"));

                _dramevioMediatorMessageService = new DramevioMediatorMessageService();
                // The type is inferred from the field, so the instance is registered as
                // IDramevioMediatorMessageService, which is what the bootstrapper resolves.
                IoC.Register(_dramevioMediatorMessageService);

                IoC.Register<IApplicationProcessLog>(new ApplicationProcessLog(true));
                
                IoC.RegisterType<ILoginDialogService, LoginBaseDialogService>();

                IoC.RegisterType<IApplicationResourceLocator, ApplicationResourceLocator>();

                IoC.RegisterType<IMessageDialogService, DramevioMessageDialogService>();

                // Transient lifetime: each resolve creates a new instance of these two services.
                IoC.Register<IImageFileManager, ImageFileManager>(LifetimeType.Transient);
                IoC.Register<IDramevioImageCacheService, DramevioImageCacheService>(LifetimeType.Transient);

                return true;
            }
            catch (Exception ex)
            {
                Log.Exception(ex);

                if (IoC.IsRegistered<IExceptionMessageDialogService>())
                {
                    IoC.Resolve<IExceptionMessageDialogService>().ExceptionMessage(ex);
                }

                return false;
            }
        }

        #endregion
    }
}
