using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementCommission : ICommonBusinessObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// Nullable, unlike FilledByUserPercentage, so a commission row can exist without a
        /// percentage being set.
        /// </summary>
        decimal? Percentage { get; set; }
        string Reason { get; set; }
        /// <summary>
        /// TableId and RecordId together identify the record the commission belongs to.
        /// </summary>
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        bool IsFilledByUser { get; set; }
}
}
