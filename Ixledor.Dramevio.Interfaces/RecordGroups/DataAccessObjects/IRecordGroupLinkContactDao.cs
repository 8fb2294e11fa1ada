using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects
{
    public interface IRecordGroupLinkContactDao : IDataAccessObject
    {
            /// <summary>
        /// Null filters are sent as nulls. Start and end row numbers set the page bounds.
        /// flagFilterOption, sortColumn and sortOrder default to 0, 0 and 1. Archived members are
        /// included unless includeArchived is false.
        /// </summary>
        ICollection<IRecordGroupLinkContactSelectDto> Select(int? recordGroupId = null, int? id = null, int? contactId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null, bool includeArchived = true);
        /// <summary>
        /// Lighter member read for one group through its own procedure, with no paging, sorting or
        /// filters.
        /// </summary>
        ICollection<IRecordGroupLinkContactSelectDto> SelectBasic(int recordGroupId);
}
}
