using System;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IChangeTrackingLogDao : IBaseDataAccessObject<IChangeTrackingLogDto>
    {
            IChangeTrackingLogSelectDto SelectFirst(int id);
        /// <summary>
        /// All filters are non-nullable, so a value is always sent for each; what a zero or default
        /// date means is left to the procedure.
        /// </summary>
        ICollection<IChangeTrackingLogSelectDto> Select(int userId, int tableId, int recordId, int changeType, DateTime createdFromDate, DateTime createdToDate);
}
}
