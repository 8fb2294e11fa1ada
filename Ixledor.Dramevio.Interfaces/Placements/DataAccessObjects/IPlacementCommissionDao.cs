using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementCommissionDao : IBaseDataAccessObject<IPlacementCommissionDto>
    {
            /// <summary>
        /// Gets all Placement Commission records based on the commission type
        /// </summary>
        /// <param name="placementId"></param>
        /// <param name="tableId">Get the Commissions based on the table</param>
        /// <param name="recordId">Get the Commissions based on the Record IDs</param>
        /// <param name="placementIdList">Get the Commissions based on the Placement Ids</param>
        /// <param name="includeRecordName">Include the name of the table record</param>
        /// <returns>Placement Commission records</returns>
        ICollection<IPlacementCommissionSelectDto> Select(int? placementId, int? tableId, int? recordId, string placementIdList, bool includeRecordName);
}
}
