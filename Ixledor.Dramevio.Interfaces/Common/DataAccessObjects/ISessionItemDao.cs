using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface ISessionItemDao : IBaseDataAccessObject<ISessionItemDto>
    {
            /// <summary>
        /// Sends the stripped product version and this machine's local IP address. localDateTime
        /// falls back to DateTime.Now, so omitting it gives the caller's local time, not UTC.
        /// </summary>
        ISessionItemSelectDto InitialiseSession(string userName, int licenseCount, string location, Guid? existingSessionGuid, bool allowDuplicateSession, byte applicationId, bool requiresDramevio, bool isRemoteSession, DateTime? localDateTime = null);
        /// <summary>
        /// Uses ip_SessionItemUpdate and returns its scalar int as-is; the meaning of the value is
        /// decided by the procedure.
        /// </summary>
        int CheckSession(string sessionGuid);
        /// <summary>
        /// The procedure's result is discarded, so a failed close is not reported to the caller.
        /// </summary>
        void CloseSession(string sessionGuid);
        /// <summary>
        /// Calls ip_SessionItemSelect with no UserId, which returns every session row;
        /// Select(userId) uses the same procedure and keeps only the first row.
        /// </summary>
        ICollection<ISessionItemSelectDto> SelectAll();
        ISessionItemSelectDto Select(int userId);
        bool CloseForUser(int userId);
}
}
