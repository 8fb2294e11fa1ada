using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementRefundDao : IBaseDataAccessObject<IPlacementRefundDto>
    {
            /// <summary>
        /// Deletes the specified PlacementRefund.
        /// </summary>
        /// <param name="dto">To delete.</param>
        bool Delete(IPlacementRefundDto dto);
}
}
