using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Common.Interfaces.Managers;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface IContractPeriodManager : IBaseBusinessObjectManager<IContractPeriod>
    {
            IContractPeriod AddExtension(int placementId, DateTime startDate, DateTime endDate, ContractPeriodContractOption contractOption, string notes);
        bool IsParentValueUpdated { get; set; }
        /// <summary>
        /// The placement start and end dates are seeded from the first period's own dates.
        /// </summary>
        bool AddInitialPeriod(int placementId, DateTime startDate, DateTime endDate, ContractPeriodContractOption option);

        ICollection<IContractPeriod> Select(int placementId, bool hasIncompleteActivity);
}
}
