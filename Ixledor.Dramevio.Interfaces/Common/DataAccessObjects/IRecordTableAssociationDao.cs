using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IRecordTableAssociationDao : IBaseDataAccessObject<IRecordTableAssociationDto>
    {
            /// <summary>
        /// Adds many links in one call. The record ids go as a single string, and its format is
        /// whatever ip_RecordTableAssociationBulkInsert parses. The result is that of
        /// ExecuteNonQuery, not a count of rows.
        /// </summary>
        bool BulkInsert(int createdUserId, int tableId, int associatedTableId, string recordIdList);
        /// <summary>
        /// Each filter is passed on even when null, so the procedure receives all three parameters
        /// on every call and any filtering on null is left to it.
        /// </summary>
        ICollection<IRecordTableAssociationSelectDto> Select(int? tableId = null, int? recordId = null, int? associatedTableId = null);
    }
}
