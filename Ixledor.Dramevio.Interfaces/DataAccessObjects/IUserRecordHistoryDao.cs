using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IUserRecordHistoryDao : IBaseDataAccessObject<IUserRecordHistoryDto>
    {
            /// <summary>
        /// Get records from the database by userId and tableId.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">TableId</param>
        /// <returns>IUserRecordHistorySelectDto</returns>
        ICollection<IUserRecordHistorySelectDto> Select(int? userId, int? tableId);
        /// <summary>
        /// Gets the last record date.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="tableId">TableId</param>
        /// <returns>DateTime?</returns>
        DateTime? GetLastUpdatedDateTime(int userId, int tableId);
}
}
