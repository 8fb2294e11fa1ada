using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IRecordUserShareDao : IBaseDataAccessObject<IRecordUserShareDto>
    {
            /// <summary>
        /// Shares ip_RecordUserShareSelect with the filtered Select below, but sends only Id, and
        /// returns the first row only.
        /// </summary>
        IRecordUserShareSelectDto SelectFirst(int id);
        /// <summary>
        /// Table and record are required here, and userId may be null. The procedure receives a
        /// null user id and decides what that means.
        /// </summary>
        ICollection<IRecordUserShareSelectDto> Select(int tableId, int recordId, int? userId);
}
}
