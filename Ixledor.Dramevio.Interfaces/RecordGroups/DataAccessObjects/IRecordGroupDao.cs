using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupDao : IBaseDataAccessObject<IRecordGroupDto>
    {
            /// <summary>
        /// Returns the first row for the group id, filtered by the current user as owner unless
        /// noUserId is set.
        /// </summary>
        IRecordGroupSelectDto SelectFirst(int id, bool noUserId = false);

        /// <summary>
        /// Lists groups, optionally limited to those holding a given record; the three include
        /// flags choose which of the user's own, global and shared groups come back.
        /// </summary>
        ICollection<IRecordGroupSelectDto> Select(int? tableId = null, int? recordId = null, byte? recordType = null, bool includeMyGroups = true, bool includeGlobalGroups = true, bool includeSharedGroups = true, bool noUserId = false);
}
}
