using System;
using Ixledor.Common.DataProxies.SqlClient;
using Ixledor.Common.DataProxies.WebApi;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Helper to switch to an elevated account
    /// </summary>
    public static class ElevatedAccountHelper
    {
        /// <summary>
        /// Switch the given connection to an eleveated account
        /// </summary>
        public static IDataProxy SwitchToElevatedAccount(IDataAccessObject dao)
        {
            // The previous proxy is kept so the caller can restore it afterwards.
            var currentDataProxy = dao.DataProxy;
            var globalSettings = IoC.Resolve<IGlobalSettingManager>();
            var cred = IoC.Resolve<ICredential>();
            var httpClient = IoC.Resolve<IIxledorHttpClientWrapper>();
            // Internet logins go through the web API host, and others use a direct SQL connection.
            // Both use the admin user id and admin password from the global settings.
            var elevatedProxy = (cred.LoginUsingInternet) ?
                (IDataProxy)new WebApiGenericProxy(httpClient, new WebApiConnection(cred.CloudHostName), cred.GetConnectionString(globalSettings.Data.AdminUserId, globalSettings.Data.GetPlainTextAdminPassword()))
                    : new DatabaseProxy(new ConnectionPoolSqlClient(cred.GetConnectionString(globalSettings.Data.AdminUserId, globalSettings.Data.GetPlainTextAdminPassword())));
            
            // Set this to the new elevated data account
            dao.DataProxy = elevatedProxy;

            // Return the current connection - so that we can switch back
            return currentDataProxy;
        }

        /// <summary>
        /// Runs the call on the elevated account, then restores the previous proxy, also when the
        /// call throws.
        /// </summary>
        public static T RunAsElevatedAccount<T>(IDataAccessObject dao, Func<T> call)
        {
            var previousProxy = SwitchToElevatedAccount(dao);
            try
            {
                return call();
            }
            finally
            {
                dao.DataProxy = previousProxy;
            }
        }
    }
}
