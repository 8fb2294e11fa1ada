using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IPlacementAwrDetailsDao : IBaseDataAccessObject<IPlacementAwrDetailsDto>
    {
            /// <summary>
        /// Selects one record by its own Id, using the same procedure as the placement lookup.
        /// </summary>
        IPlacementAwrDetailsSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns only the first row for the placement, so the result is a single record rather
        /// than a collection.
        /// </summary>
        IPlacementAwrDetailsSelectDto Select(int placementId);
}
}
