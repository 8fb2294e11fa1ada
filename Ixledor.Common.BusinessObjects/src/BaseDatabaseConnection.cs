/*
 * Logs a user on either directly to SQL Server or through a web API host, and leaves the resulting
 * data proxy in DataProxy.StaticDataProxy and the IoC container. LogOn chooses the route from the
 * credentials and, in the automatic case, tries SQL Server before falling back to the web route.
 * It then raises OnProxyCreated, optionally changes the password and logs on again, and finally
 * calls RegisterUser. Derived classes supply the connection string, password change, web check,
 * session file path and user registration through virtual methods. Exceptions caught during a
 * logon leave their message in ErrorMessage and produce SessionState.ErrorLoggingOn.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;
    using System.IO;

    using Ixledor.Common.DataProxies;
    using Ixledor.Common.DataProxies.SqlClient;
    using Ixledor.Common.DataProxies.WebApi;
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Interfaces.DataAccessObjects;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Common.Lib.Enums.Customer;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Common.Lib.Infrastructure;
    using Ixledor.Common.Lib.Infrastructure.Manager;
    using Ixledor.Common.Lib.Infrastructure.Mediator;
    using Ixledor.Common.Lib.Infrastructure.Net;

    public abstract class BaseDatabaseConnection
    {
        /// <summary>
        /// Handed to each WebApiGenericProxy built for a web logon.
        /// </summary>
        private readonly IIxledorHttpClientWrapper _httpClient;

        protected BaseDatabaseConnection(IIxledorHttpClientWrapper httpClient, Guid applicationGuid)
        {
            this._httpClient = httpClient;
            this.ApplicationGuid = applicationGuid;
        }
        /// <summary>
        /// Only this constructor sets MessageService. With the other constructor it stays null, and
        /// the null-conditional sends skip every progress message.
        /// </summary>
        protected BaseDatabaseConnection(IIxledorHttpClientWrapper httpClient, IMediatorMessageService messageService, Guid applicationGuid) : this(httpClient, applicationGuid)
        {
            MessageService = messageService;
        }

        public delegate void ProxyCreatedDelegate(IDataProxy proxy);

        /// <summary>
        /// Raised with the proxy from the first successful logon. A second logon after a password
        /// change replaces DataProxy.StaticDataProxy without raising this event again.
        /// </summary>
        public event ProxyCreatedDelegate OnProxyCreated;

        public Guid ApplicationGuid { get; }

        public string ErrorMessage { get; protected set; }

        /// <summary>
        /// Copied from the credentials at the start of LogOn, and not updated when the automatic
        /// path switches route.
        /// </summary>
        protected bool IsRemoteSession { get; set; }

        protected IMediatorMessageService MessageService { get; }

        /// <summary>
        /// Set by CreateUserSession and read by GetExistingSessionGuidIfExists, so
        /// CreateUserSession has to run first.
        /// </summary>
        protected string SessionFilePath { get; set; }
        
        public virtual SessionState LogOn(ICredential credentials, bool prefixUserName = true, bool encodePassword = true)
        {
            this.IsRemoteSession = credentials.LoginUsingInternet;
            var loginType = this.IsRemoteSession ? "cloud" : "direct";
            this.MessageService?.Send(this, new ApplicationStartupMediatorMessage($"Logging on ({loginType} connection)..."));

            // A silent manager mode is created only when none is set, so a mode already set
            // elsewhere is kept.
            if (ManagerMode.StaticManagerMode == null)
            {
                ManagerMode.StaticManagerMode = ManagerMode.CreateManagerMode(ManagerOptionMode.Silent);
            }

            // The automatic path applies to add-in credentials that have a cloud host name in
            // shared-managed hosting. Whichever route succeeds is written back to
            // LoginUsingInternet, so the logon repeated after a password change uses the same
            // route.
            bool canUseAutomaticConnection = credentials is IOutlookAddinCredential && !string.IsNullOrWhiteSpace(credentials.CloudHostName) && credentials.HostingEnvironmentType == HostingEnvironmentType.SharedManaged;

            bool logonResult;
            if (canUseAutomaticConnection)
            {
                // Uses a timeout of 5 instead of 15 and the default prefix and encoding flags, so
                // the caller's flags apply only to the direct SQL route.
                logonResult = LoginUsingSqlServer(credentials, 5);
                if (logonResult)
                {
                    credentials.LoginUsingInternet = false;
                }
                else
                {
                    logonResult = LogOnUsingWebAccess(credentials);
                    if (logonResult)
                    {
                        credentials.LoginUsingInternet = true;
                    }
                }
            }
            else
            {
                logonResult = credentials.LoginUsingInternet ? LogOnUsingWebAccess(credentials) : LoginUsingSqlServer(credentials, 15, prefixUserName, encodePassword);
            }

            if (!logonResult)
            {
                return SessionState.ErrorLoggingOn;
            }

            this.MessageService?.Send(this, new ApplicationStartupMediatorMessage("Login successful."));
            ProxyCreated(DataProxy.StaticDataProxy);
            IoC.Register<IDataProxy>(DataProxy.StaticDataProxy);

            // The password is changed using the old password, then the whole logon is repeated
            // with the new one. The repeat always prefixes the user name and encodes the password.
            if (!string.IsNullOrEmpty(credentials.NewPassword))
            {
                var passwordResult = ChangeUserPassword(credentials.DatabaseName, credentials.UserName, credentials.Password, credentials.NewPassword);

                if (passwordResult)
                {
                    this.MessageService?.Send(this, new ApplicationStartupMediatorMessage("Password change successful."));
                    credentials.Password = credentials.NewPassword;

                    logonResult = credentials.LoginUsingInternet ? LogOnUsingWebAccess(credentials) : LoginUsingSqlServer(credentials, 15, true, true);

                    if (!logonResult)
                    {
                        return SessionState.ErrorLoggingOn;
                    }
                }
                else
                {
                    this.ErrorMessage = "Password change failed.";
                    this.MessageService?.Send(this, new ApplicationStartupMediatorMessage("Password change failed."));
                    return SessionState.ErrorLoggingOn;
                }
            }

            // The shared current user is reset to a placeholder with Id 0 before registration
            // runs.
            StaticUserProxy.UserProxy.User = new CommonUserObject { Id = 0 };
            MessageService?.Send(this, new ApplicationStartupMediatorMessage("Registering current user..."));
            var registerResult = RegisterUser(credentials);
            if (registerResult != SessionState.Ok)
            {
                return registerResult;
            }

            return SessionState.Ok;
        }


        /// <summary>
        /// The default reports success without changing anything, so LogOn copies NewPassword into
        /// Password and logs on again with it.
        /// </summary>
        protected virtual bool ChangeUserPassword(string databaseName, string userName, string oldPassword, string newPassword)
        {
            return true;
        }

        /// <summary>
        /// The default throws, so derived classes must override this before CreateUserSession is
        /// called.
        /// </summary>
        protected virtual string GetSessionFilePath(Guid applicationGuid, string userName)
        {
            throw new NotImplementedException($"The {nameof(GetSessionFilePath)} method must be overridden in derived classes!");
        }
        /// <summary>
        /// Any exception from opening the connection, building the proxy or verifying access
        /// becomes false, with the message passed through LoginHelper.RemovePrefixDatabaseName into
        /// ErrorMessage.
        /// </summary>
        private bool LogOnUsingWebAccess(ICredential credential)
        {
            try
            {
                var webApiConnection = new WebApiConnection(credential.CloudHostName);

                webApiConnection.Open();

                // The proxy is published before VerifyWebAccess runs, so it stays in place even
                // when verification returns false.
                DataProxy.StaticDataProxy = new WebApiGenericProxy(_httpClient, webApiConnection, GetConnectionString(credential));

                return VerifyWebAccess();
            }
            catch (Exception ex)
            {
                this.ErrorMessage = LoginHelper.RemovePrefixDatabaseName(credential.DatabaseName, credential.UserName, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The default accepts the web connection without checking it.
        /// </summary>
        protected virtual bool VerifyWebAccess()
        {
            return true;
        }

        /// <summary>
        /// The default uses only connectTimeout; prefixUserName and encodePassword take effect only
        /// in overrides.
        /// </summary>
        protected virtual string GetConnectionString(ICredential credential, int connectTimeout = 15, bool prefixUserName = true, bool encodePassword = true)
        {
            return credential.GetConnectionString(false, false, null, connectTimeout);
        }
        /// <summary>
        /// On failure nothing is registered and DataProxy.StaticDataProxy keeps its previous value.
        /// On success the pool is registered in IoC and a DatabaseProxy over it becomes the static
        /// proxy.
        /// </summary>
        private bool LoginUsingSqlServer(ICredential credentials, int connectTimeout = 15, bool prefixUserName = true, bool encodePassword = true)
        {
            var connectionString = GetConnectionString(credentials, connectTimeout, prefixUserName, encodePassword);
            var connectionPoolProxy = new ConnectionPoolSqlClient(connectionString);

            // One of the pool's connections is opened only to test the credentials and is disposed
            // straight away; later work goes through the pool.
            using (var sqlConnection = connectionPoolProxy.NextConnection)
            {
                try
                {
                    sqlConnection.Open();
                }
                catch (Exception ex)
                {
                    this.ErrorMessage = LoginHelper.RemovePrefixDatabaseName(credentials.DatabaseName, credentials.UserName, ex.Message);
                    return false;
                }
            }

            IoC.Register<IConnectionPool>(connectionPoolProxy);
            DataProxy.StaticDataProxy = new DatabaseProxy(connectionPoolProxy);

            return true;
        }

        /// <summary>
        /// Returns null when the file is missing or empty. Any other contents must parse as a Guid,
        /// or the Guid constructor throws FormatException; whitespace-only text also throws.
        /// </summary>
        protected Guid? GetExistingSessionGuidIfExists()
        {
            if (File.Exists(this.SessionFilePath))
            {
                var sessionGuid = File.ReadAllText(this.SessionFilePath);
                if (!string.IsNullOrEmpty(sessionGuid))
                {
                    return new Guid(sessionGuid);
                }
            }

            return null;
        }
        /// <summary>
        /// The default accepts every user, so LogOn returns Ok once the logon and any password
        /// change succeed.
        /// </summary>
        protected virtual SessionState RegisterUser(ICredential credential)
        {
            return SessionState.Ok;
        }

        private void ProxyCreated(IDataProxy proxy)
        {
            this.OnProxyCreated?.Invoke(proxy);
        }

        /// <summary>
        /// The default only records the session file path from GetSessionFilePath and returns Ok.
        /// </summary>
        protected virtual SessionState CreateUserSession(string userName)
        {
            this.SessionFilePath = GetSessionFilePath(this.ApplicationGuid, userName);
            return SessionState.Ok;
        }
    }
}
