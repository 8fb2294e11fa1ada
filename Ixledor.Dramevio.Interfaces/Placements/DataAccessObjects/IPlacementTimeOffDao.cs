using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementTimeOffDao : IBaseDataAccessObject<IPlacementTimeOffDto>
    {
        /// <summary>
        /// Every filter is nullable and is always added, even when null, so the select procedure
        /// receives all four names on every call. Which combinations narrow the results is decided
        /// by the procedure.
        /// </summary>
        ICollection<IPlacementTimeOffSelectDto> Select(int? id, int? placementId, int? applicantId, int? jobId);
    }
}
