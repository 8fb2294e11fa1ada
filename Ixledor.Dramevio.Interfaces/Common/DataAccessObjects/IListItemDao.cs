using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IListItemDao : IBaseDataAccessObject<IListItemDto>
    {
            /// <summary>
        /// Shares ip_ListItemSelect with Select but sends Id alone and takes the first row
        /// returned.
        /// </summary>
        IListItemSelectDto SelectFirst(int id);
        /// <summary>
        /// Names travel as one string in StatusNameList, so the separator must match what the
        /// procedure splits on. All new entries share the creating user and record type.
        /// </summary>
        bool BulkInsert(int createdUserId, string statusNames, int recordType);
        /// <summary>
        /// Record ids are passed as a single string, like the merge sources. The counts come back
        /// as list entry rows rather than a dedicated type.
        /// </summary>
        ICollection<IListItemSelectDto> GetBulkAssignmentStatistics(string recordIdList, int tableId);
        /// <summary>
        /// A null recordType is still passed, so the procedure must accept a null RecordType
        /// parameter.
        /// </summary>
        ICollection<IListItemSelectDto> Select(int? recordType = null);
}
}
