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
}
}
