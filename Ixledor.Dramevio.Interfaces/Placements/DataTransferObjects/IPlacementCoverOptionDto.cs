using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCoverOptionDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// Stays null when no covering placement is linked yet.
        /// </summary>
        int? CoverPlacementId { get; set; }
        DateTime CoverStartDateTime { get; set; }
        DateTime CoverEndDateTime { get; set; }
        int TypeListItemId { get; set; }
        string Notes { get; set; }
}
}
