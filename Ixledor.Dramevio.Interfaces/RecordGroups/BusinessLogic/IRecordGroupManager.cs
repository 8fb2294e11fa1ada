using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupManager : IBaseBusinessObjectManager<IRecordGroup>
    {
            /// <summary>
        /// Names clash only within the same table, compared case-insensitively under the current
        /// culture, so "Leads" and "leads" count as duplicates. The item itself is skipped by Id.
        /// </summary>
        bool IsDuplicate(IRecordGroup item);
        /// <summary>
        /// Refreshes a single cached group from storage. If the group is no longer found, the cache
        /// is left as it is rather than the entry being removed.
        /// </summary>
        void ReloadGroup(int recordGroupId);
        /// <summary>
        /// Calls Select with no filters, so every group the data access object returns for the
        /// current user context comes back.
        /// </summary>
        ICollection<IRecordGroup> SelectAllForUser();

        ICollection<IRecordGroup> Select(DramevioTableId? tableId = null, int? recordId = null, RecordGroupRecordType? recordType = null, bool noUserId = false);
}
}
