using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataAccessObjects
{
    public interface IContractPeriodDao : IBaseDataAccessObject<IContractPeriodDto>
    {
            /// <summary>
        /// Sent as UpdateValue on insert only, and defaults to true, so a new period updates the
        /// parent value unless a caller turns it off first.
        /// </summary>
        bool IsParentValueUpdated { get; set; }
        /// <summary>
        /// Callers get a compiler warning; dates change through the placement start and end date
        /// update instead.
        /// </summary>
        bool UpdateStartEndDate(int placementId, DateTime? startDate, DateTime? endDate, int modifiedUserId);

        /// <summary>
        /// Returns the contract periods of one placement; hasIncompleteActivity is passed through
        /// as a filter flag to the procedure.
        /// </summary>
        ICollection<IContractPeriodSelectDto> Select(int placementId, bool hasIncompleteActivity);
}
}
