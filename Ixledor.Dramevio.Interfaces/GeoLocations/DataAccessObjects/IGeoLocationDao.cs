using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.GeoLocations.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.GeoLocations.DataAccessObjects
{
    public interface IGeoLocationDao : IBaseDataAccessObject<IGeoLocationDto>
    {
            /// <summary>
        /// Calls the same procedure as Select with only Id set and keeps the first row.
        /// </summary>
        IGeoLocationSelectDto SelectFirst(int id);
        /// <summary>
        /// All filters are nullable and passed as they are, so the procedure decides how null
        /// filters combine with the others.
        /// </summary>
        ICollection<IGeoLocationSelectDto> Select(int? id, int? addressId, string postcode, string name);
}
}
