using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IPrePlacementDao : IBaseDataAccessObject<IPrePlacementDto>
    {
            /// <summary>
        /// Selects a collection jpm.PrePlacement records.
        /// </summary>
        /// <param name="id">The value for the Id.</param>
        /// <param name="personId">The value for the Person Id.</param>
        /// <param name="jobId">The value for the Job Id.</param>
        /// <returns>Selects or returns a collection of IPrePlacementSelectDto.</returns>
        ICollection<IPrePlacementSelectDto> Select(int? id = null, int? personId = null, int? jobId = null);
        /// <summary>
        /// Selects a single jpm.PrePlacement record.
        /// </summary>
        /// <param name="id">The value for the last known Id</param>
        /// <returns>Selects or returns a single IPrePlacementSelectDto.</returns>
        IPrePlacementSelectDto SelectFirst(int id);
}
}
