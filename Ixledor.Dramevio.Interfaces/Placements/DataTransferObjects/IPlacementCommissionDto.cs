using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCommissionDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// The percentage is nullable, so a commission row may exist without a share set.
        /// </summary>
        decimal? Percentage { get; set; }
        string Reason { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
}
}
