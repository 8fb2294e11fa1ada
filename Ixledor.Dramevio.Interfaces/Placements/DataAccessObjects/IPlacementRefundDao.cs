using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementRefundDao : IBaseDataAccessObject<IPlacementRefundDto>
    {

        /// <summary>
        /// Lists the refunds recorded against one placement. The two trailing nulls are passed
        /// straight through to the base Execute call.
        /// </summary>
        ICollection<IPlacementRefundSelectDto> Select(int placementId);

        bool Delete(int placementId);
}
}
