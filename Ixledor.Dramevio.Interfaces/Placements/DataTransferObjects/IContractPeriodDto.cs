using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IContractPeriodDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// Both dates are nullable, so a period may be open at either end.
        /// </summary>
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        byte ContractOption { get; set; }
        string Notes { get; set; }
        int? ReasonListItemId { get; set; }
        int PreviousContractPeriodId { get; set; }
}
}
