using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IPermissionOverrideLogDao : IBaseDataAccessObject<IPermissionOverrideLogDto>
    {
            /// <summary>
        /// Gets the permission override log entries matching the given filters.
        /// </summary>
        /// <returns>A collection of permission override log entries.</returns>
        ICollection<IPermissionOverrideLogSelectDto> Select(int? tableId, int? recordId, int? userId, DateTime? fromDate, DateTime? toDate);
}
}
