/*
 * Manages login sessions through stored procedures: starting a session, refreshing it, ending one
 * session or all of a user's sessions, and reading session rows. Starting and refreshing both
 * first compute the client version through GetApplicationVersion and send it with their other
 * values. Starting a session also sends the machine's local IP address and a local timestamp.
 * Reading all sessions and reading one user's session use the same procedure and differ only in
 * whether a user id is sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class SessionItemDao : BaseDataAccessObject<ISessionItemDto, SessionItemDto>, ISessionItemDao
    {
        public SessionItemDao(IDataProxy dataProxy = null)
            : base(dataProxy)
        {
        }

        /// <summary>
        /// Returns the first row mapped from ip_SessionItemInitiate. The licence count,
        /// duplicate-session flag and existing session guid are only forwarded, so any decision
        /// about them is made by the procedure.
        /// </summary>
        public ISessionItemSelectDto InitialiseSession(string userName, int licenseCount, string location, Guid? existingSessionGuid, bool allowDuplicateSession, byte applicationId, bool requiresDramevio, bool isRemoteSession, DateTime? localDateTime = null)
        {
            string currentVersion = this.GetApplicationVersion();

            var parameters = new List<IDataParameter>
            {
                new DataParameter("UserName", userName, ParameterDirection.Input),
                new DataParameter("Location", location, ParameterDirection.Input),
                new DataParameter("ExistingSessionGuid", existingSessionGuid, ParameterDirection.Input),
                new DataParameter("AllowDulicateSession", allowDuplicateSession, ParameterDirection.Input),
                new DataParameter("ApplicationId", applicationId, ParameterDirection.Input),
                new DataParameter("RequiresDramevio", requiresDramevio, ParameterDirection.Input),
                new DataParameter("LicenseCount", licenseCount, ParameterDirection.Input),
                new DataParameter("VersionNumber", currentVersion, ParameterDirection.Input),
                new DataParameter("IpAddress", IpHelper.GetLocalIpAddress(), ParameterDirection.Input),
                new DataParameter("LocalDateTime", localDateTime ?? DateTime.Now, ParameterDirection.Input),
                new DataParameter("RemoteSession", isRemoteSession, ParameterDirection.Input),
            };

            return this.ExecuteFirst<ISessionItemSelectDto, SessionItemSelectDto>("ip_SessionItemInitiate", parameters);
        }

        /// <summary>
        /// Returns the integer scalar from ip_SessionItemUpdate unchanged, so its meaning is set by
        /// the procedure; the version is resent on each check.
        /// </summary>
        public int CheckSession(string sessionGuid)
        {
            string currentVersion = this.GetApplicationVersion();

            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SessionGuid", sessionGuid, ParameterDirection.Input),
                new DataParameter("VersionNumber", currentVersion, ParameterDirection.Input)
            };

            return this.ExecuteScalar<int>("ip_SessionItemUpdate", parameters);
        }

        /// <summary>
        /// The success flag from ExecuteNonQuery is discarded here, unlike in CloseForUser, which
        /// returns it.
        /// </summary>
        public void CloseSession(string sessionGuid)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("SessionGuid", sessionGuid, ParameterDirection.Input)
            };

            this.ExecuteNonQuery("ip_SessionItemTerminate", parameters);
        }

        public bool CloseForUser(int userId) 
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return this.ExecuteNonQuery("ip_SessionItemForUserDelete", parameters);
        }

        public ICollection<ISessionItemSelectDto> SelectAll()
        {
            return this.Execute<ISessionItemSelectDto, SessionItemSelectDto>("ip_SessionItemSelect");
        }

        public ISessionItemSelectDto Select(int userId) 
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("UserId", userId, ParameterDirection.Input)
            };

            return this.ExecuteFirst<ISessionItemSelectDto, SessionItemSelectDto>("ip_SessionItemSelect", parameters);
        }

        /// <summary>
        /// Strips the branch tag from the assembly product version. When the launcher override is
        /// on, the version is replaced with the string form of DBNull.Value, so both callers send
        /// that instead of the real version.
        /// </summary>
        private string GetApplicationVersion()
        {
            string currentVersion = VersionHelper.StripBranchTag((AssemblyInfo.ProductVersion));

            if (DramevioLauncherHelper.IsLauncherOverride)
                currentVersion = DBNull.Value.ToString();

            return currentVersion;
        }
    }
}
