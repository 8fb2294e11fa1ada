/*
 * Manages SQL logins and database users through a DAO. Each operation is passed directly to the
 * DAO. The public constructor points that DAO at a data proxy built from the admin account in
 * global settings. With LoginUsingInternet the proxy goes through a web API connection to the
 * credential's cloud host; otherwise it uses a pooled SQL client connection. Password and user
 * name changes come in several forms: one that uses the DAO connection as it is, one that also
 * sends the old password, and two that run inside ElevatedAccountHelper.RunAsElevatedAccount.
 */
using System.Collections.Generic;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.DataProxies.WebApi;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Validators;
using Ixledor.Dramevio.DataAccessObjects;
using Ixledor.Dramevio.Adaptors;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.BusinessLogic
{
    public class SqlUserLoginManager : BaseBusinessObjectManager<ISqlUserLogin, SqlUserLogin, ISqlUserLoginSelectDto>, ISqlUserLoginManager
    {
        private readonly ISqlUserLoginDao _dao;

        private readonly IGlobalSettingManager _globalSettingManager;

        /// <summary>
        /// Chains to the private constructor first, so _dao exists before its proxy is replaced
        /// below.
        /// </summary>
        public SqlUserLoginManager(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager, ICredential credential) : this(new SqlUserLoginDao(), new SqlUserLoginAdaptor())
        {
            _globalSettingManager = globalSettingManager;
            // With a null settings manager or credential, the method returns here and the DAO
            // keeps the proxy it was created with.
            if (globalSettingManager == null || credential == null)
                return;

            IDataProxy dataProxy;
            // On the internet path the connection string is requested with loginUsingInternet:
            // false, while the web API connection to CloudHostName carries the traffic.
            if (credential.LoginUsingInternet)
                dataProxy = new WebApiGenericProxy(httpClient, new WebApiConnection(credential.CloudHostName), credential.GetConnectionString(globalSettingManager.Data.AdminUserId, globalSettingManager.Data.GetPlainTextAdminPassword(), loginUsingInternet: false));
            else
                dataProxy = new DatabaseProxy(new ConnectionPoolSqlClient(credential.GetConnectionString(globalSettingManager.Data.AdminUserId, globalSettingManager.Data.GetPlainTextAdminPassword())));

            // Assigned after the base constructor has already received this DAO, so the base and
            // this class share the same DAO object and its new proxy.
            _dao.DataProxy = dataProxy;
        }

        private SqlUserLoginManager(ISqlUserLoginDao dao, IAdaptor<ISqlUserLogin, ISqlUserLoginSelectDto> adaptor = null, ManagerOptionMode? managerOptionMode = null, IUserProxy userProxy = null) : base(dao, adaptor, managerOptionMode, userProxy)
        {
            _dao = dao;
        }

        public ICollection<ISqlUserLogin> Select()
        {
            return RunToListAdaptor(() => _dao.Select());
        }

        public bool CreateLogin(string loginName, string password)
        {
            return _dao.CreateLogin(loginName, password);
        }

        public bool CreateUser(string userName)
        {
            return _dao.CreateUser(userName);
        }

        public bool DropUser(string userName, bool includeDropLogin)
        {
            return _dao.DropUser(userName, includeDropLogin);
        }

        /// <summary>
        /// Sets a new password without the old one, using whatever rights the DAO connection has.
        /// </summary>
        public bool ChangePasswordAsAdministrator(string userName, string newPassword)
        {
            return _dao.ChangePassword(userName, newPassword);
        }

        /// <summary>
        /// Runs the same DAO password change as the administrator variant, but inside
        /// RunAsElevatedAccount on this DAO.
        /// </summary>
        public bool ChangePasswordAsElevatedUser(string userName, string newPassword)
        {
            return ElevatedAccountHelper.RunAsElevatedAccount(_dao, () => _dao.ChangePassword(userName, newPassword));
        }

        /// <summary>
        /// Passes the old password as well, which the DAO overload receives along with the new one.
        /// </summary>
        public bool ChangePasswordAsUser(string userName, string newPassword, string oldPassword)
        {
            return _dao.ChangePassword(userName, newPassword, oldPassword);
        }

        /// <summary>
        /// The rename also runs through RunAsElevatedAccount, and it passes the user Id along with
        /// both names.
        /// </summary>
        public bool ChangeUserName(int userId, string oldUserName, string newUserName)
        {
            return ElevatedAccountHelper.RunAsElevatedAccount(_dao, () => _dao.ChangeUserName(userId, oldUserName, newUserName));
        }
    }
}
