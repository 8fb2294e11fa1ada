using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCoverOptionSelectDto : ICommonDataTransferObject
    {
            int JobId { get; set; }
        int PlacementId { get; set; }
        /// <summary>
        /// Stays null when no covering placement is linked yet.
        /// </summary>
        int? CoverPlacementId { get; set; }
        DateTime CoverStartDateTime { get; set; }
        DateTime CoverEndDateTime { get; set; }
        int TypeListItemId { get; set; }
        string Notes { get; set; }
        string JobTitle { get; set; }
        DateTime PlacementStartDate { get; set; }
        /// <summary>
        /// This is not nullable here, although a placement's end date is nullable elsewhere.
        /// </summary>
        DateTime PlacementEndDate { get; set; }
        string TypeName { get; set; }
}
}
