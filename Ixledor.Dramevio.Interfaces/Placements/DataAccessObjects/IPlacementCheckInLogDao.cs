using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementCheckInLogDao : IBaseDataAccessObject<IPlacementCheckInLogDto>
    {
            /// <summary>
        /// Returns every log entry for one placement.
        /// </summary>
        ICollection<IPlacementCheckInLogSelectDto> Select(int placementId);
}
}
