/*
 * Holds the stored fields of one contract period of a placement, with optional start and end dates
 * and a reference to the period before it.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ContractPeriodDto : CommonDataTransferObject, IContractPeriodDto
    {
        /// <summary>
        /// This field is non-nullable, so a period with no predecessor still carries a value, 0 by
        /// default.
        /// </summary>
        public int PreviousContractPeriodId { get; set; }

        public int PlacementId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public byte ContractOption { get; set; }

        public string Notes { get; set; }

        public int? ReasonListItemId { get; set; }
    }
}
