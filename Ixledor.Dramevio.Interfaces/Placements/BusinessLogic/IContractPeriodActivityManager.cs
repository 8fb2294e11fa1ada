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
}
}
