/*
 * Holds one commission share on a placement: an optional percentage, a reason, and a table and
 * record id pair naming the record it applies to.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCommissionDto : CommonDataTransferObject, IPlacementCommissionDto
    {
        public int PlacementId { get; set; }

        public decimal? Percentage { get; set; }

        public string Reason { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }
    }
}
