/*
 * Combines the server and credential managers to present one default outgoing mail account. Both
 * managers are created lazily on first access and share this super manager's user proxy, data
 * proxy and option mode. Reading DefaultEmailServerDetail merges the current default server and
 * default credential into one detail object. Assigning it overwrites those defaults, committing
 * the server before the credential so the credential can point at the server's id.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class EmailServerSuperManager : BaseSuperManager, IEmailServerSuperManager
    {
        private IEmailServerManager _emailServerManager;
        private IEmailServerCredentialManager _emailServerCredentialManager;

        public EmailServerSuperManager() : this(null, null, null) { }

        public EmailServerSuperManager(IUserProxy userProxy, IDataProxy dataProxy, ManagerOptionMode? managerOptionMode = null) : base(userProxy, dataProxy, managerOptionMode) { }


        #region Managers

        public IEmailServerManager EmailServerManager
        {
            // Created on first access and cached in the field, so each super manager uses a single
            // server manager.
            get { return _emailServerManager ?? (_emailServerManager = new EmailServerManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }

        public IEmailServerCredentialManager EmailServerCredentialManager
        {
            get { return _emailServerCredentialManager ?? (_emailServerCredentialManager = new EmailServerCredentialManager(UserProxy, DataProxy, ManagerOptionMode)); }
        }     

        #endregion

        #region Default Email Account

        /// <summary>
        /// True only when both a default server and a default credential exist; it does not check
        /// that the credential's EmailServerId refers to that server.
        /// </summary>
        public bool HasDefault()
        {
            return EmailServerManager.SelectDefault() != null && EmailServerCredentialManager.SelectDefault() != null;
        }

        public IEmailServerDetail DefaultEmailServerDetail
        {
            get
            {
                // Each read runs two fresh full selects. When either default is missing its fields
                // come back null, Port falls back to 0 and EnableSsl to true, so a detail is
                // returned even when nothing is stored.
                var defaultEmailServer = EmailServerManager.SelectDefault();
                var defaultEmailServerCredential = EmailServerCredentialManager.SelectDefault();

                return new EmailServerDetail
                {
                    EmailServerId = defaultEmailServer?.Id,
                    EmailServerCredentialId = defaultEmailServerCredential?.Id,
                    Host = defaultEmailServer?.Host,
                    Port = defaultEmailServer?.Port ?? 0,
                    EmailAddress = defaultEmailServerCredential?.EmailAddress,
                    DisplayName = defaultEmailServerCredential?.DisplayName,
                    UserName = defaultEmailServerCredential?.UserName,
                    Password = defaultEmailServerCredential?.Password,
                    EnableSsl = defaultEmailServer?.EnableSsl ?? true
                };
            }

            set
            {
                // The current default server, if any, is handed to CreateWorkSpace as the record
                // to edit. Besides host, port and SSL taken from the value, the name, SMTP
                // protocol, zeroed timeout and retry settings, and the default and relay flags are
                // set the same way on every save.
                var defaultEmailServer = EmailServerManager.SelectDefault();
                var emailServerWorkspace = EmailServerManager.CreateWorkSpace(defaultEmailServer);
                emailServerWorkspace.Item.Host = value.Host;
                emailServerWorkspace.Item.Port = value.Port;
                emailServerWorkspace.Item.EnableSsl = value.EnableSsl;
                emailServerWorkspace.Item.Name = "Default";
                emailServerWorkspace.Item.RecordType = Ixledor.Dramevio.Lib.Common.EmailServerProtocol.Smtp;
                emailServerWorkspace.Item.Timeout = 0;
                emailServerWorkspace.Item.MaxSentTry = 0;
                emailServerWorkspace.Item.DelayMinutesToRetry = 0;
                emailServerWorkspace.Item.IsDefault = true;
                emailServerWorkspace.Item.IsRelayEnabled = true;

                // The server is committed before the credential workspace is built, and the
                // credential's EmailServerId is then read from this committed item.
                emailServerWorkspace.Commit(true);

                var defaultEmailServerCredential = EmailServerCredentialManager.SelectDefault();
                var emailServerCredentialWorkspace = EmailServerCredentialManager.CreateWorkSpace(defaultEmailServerCredential);
                emailServerCredentialWorkspace.Item.EmailServerId = emailServerWorkspace.Item.Id;
                emailServerCredentialWorkspace.Item.DisplayName = value.DisplayName;
                emailServerCredentialWorkspace.Item.EmailAddress = value.EmailAddress;
                emailServerCredentialWorkspace.Item.UserName = value.UserName;
                emailServerCredentialWorkspace.Item.Password = value.Password;
                emailServerCredentialWorkspace.Item.IsDefault = true;
                // Domain is cleared on every save, so any value held by the existing default
                // credential is dropped.
                emailServerCredentialWorkspace.Item.Domain = null;

                emailServerCredentialWorkspace.Commit(true);
            }
        }

        #endregion
    }
}
