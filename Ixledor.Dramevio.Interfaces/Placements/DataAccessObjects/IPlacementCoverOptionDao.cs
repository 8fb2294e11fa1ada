using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementCoverOptionDao : IBaseDataAccessObject<IPlacementCoverOptionDto>
    {
            /// <summary>
        /// Select First
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IPlacementCoverOptionSelectDto SelectFirst(int id);
        /// <summary>
        /// Select
        /// </summary>
        /// <param name="placementId"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="isNotCovered"></param>
        /// <returns></returns>
        ICollection<IPlacementCoverOptionSelectDto> Select(int? placementId, DateTime? fromDate, DateTime? toDate, bool isNotCovered);
}
}
