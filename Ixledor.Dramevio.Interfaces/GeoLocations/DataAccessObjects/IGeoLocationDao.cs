using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.DataAccessObjects
{
    public interface IGeoLocationDao : IBaseDataAccessObject<IGeoLocationDto>
    {
            /// <summary>
        /// Calls the same procedure as Select with only Id set and keeps the first row.
        /// </summary>
        IGeoLocationSelectDto SelectFirst(int id);
}
}
