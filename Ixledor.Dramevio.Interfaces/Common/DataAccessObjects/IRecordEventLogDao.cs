using System;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordEventLogDao : IBaseDataAccessObject<IRecordEventLogDto>
    {
            /// <summary>
        /// Fetches one event by id through the same select procedure used for date-filtered
        /// lists.
        /// </summary>
        IRecordEventLogSelectDto SelectFirst(int id);
        /// <summary>
        /// All four filters are non-nullable, so every call sends a table, a record and both
        /// bounds.
        /// </summary>
        ICollection<IRecordEventLogSelectDto> Select(int tableId, int recordId, DateTime fromDate, DateTime toDate);
}
}
