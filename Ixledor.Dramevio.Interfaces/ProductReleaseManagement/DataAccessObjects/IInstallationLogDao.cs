using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects
{
    public interface IInstallationLogDao : IBaseDataAccessObject<IInstallationLogDto>
    {
            /// <summary>
        /// A null id passes null for every filter, so the procedure decides what an unfiltered call
        /// returns.
        /// </summary>
        ICollection<IInstallationLogSelectDto> Select(int? id);
        /// <summary>
        /// Passing lastLogDateTime lets the procedure filter by LastLogDateTimeOffset, so a caller
        /// can ask only for entries after the last one it saw. A null value passes no such bound.
        /// </summary>
        ICollection<IInstallationLogSelectDto> SelectByProductReleaseId(int productReleaseId, DateTimeOffset? lastLogDateTime);
        /// <summary>
        /// Removes the logs of one release by ProductReleaseId rather than by log id. It returns
        /// the proxy's result, not a row count.
        /// </summary>
        bool ClearLogsForRelease(int releaseId);
}
}
