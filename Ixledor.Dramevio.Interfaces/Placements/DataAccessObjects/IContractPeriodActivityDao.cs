using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IContractPeriodActivityDao : IBaseDataAccessObject<IContractPeriodActivityDto>
    {
            /// <summary>
        /// Selects the first instance with the specified id.
        /// </summary>
        /// <param name="id">The (primary key) id of the record to select.</param>
        IContractPeriodActivitySelectDto SelectFirst(int id);
        /// <summary>
        /// Selects the specified dto.
        /// </summary>
        ICollection<IContractPeriodActivitySelectDto> Select(int? placementId, int? contractPeriodId, bool isIncomplete);
}
}
