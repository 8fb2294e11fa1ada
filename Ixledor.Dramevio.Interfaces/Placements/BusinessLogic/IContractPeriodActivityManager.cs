using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IContractPeriodActivityManager
    {
            /// <summary>
        /// Add a new activity
        /// </summary>
        /// <param name="contractPeriodId">The Id of the contract period</param>
        /// <param name="recipientTableId">The table the contract is for?</param>
        /// <param name="recipientRecordId">The Id of this table?</param>
        /// <returns>The newly created item or null if it failed</returns>
        IContractPeriodActivity AddActivity(int contractPeriodId, DramevioTableId recipientTableId, int recipientRecordId);

        /// <summary>
        /// Select the activities of a placement or contract period
        /// </summary>
        /// <param name="placementId">The placement Id</param>
        /// <param name="contractPeriodId">The contract period Id</param>
        /// <param name="isIncomplete">Only incomplete activities?</param>
        /// <returns>The activities found</returns>
        ICollection<IContractPeriodActivity> Select(int? placementId, int? contractPeriodId, bool isIncomplete);
}
}
