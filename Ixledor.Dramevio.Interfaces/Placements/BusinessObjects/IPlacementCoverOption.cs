using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementCoverOption : ICommonBusinessObject
    {
            /// <summary>
        /// Placement ID
        /// </summary>
        int PlacementId { get; set; }
        /// <summary>
        /// Cover Placement ID
        /// </summary>
        int? CoverPlacementId { get; set; }
        /// <summary>
        /// Cover Start Date
        /// </summary>
        DateTime CoverStartDateTime { get; set; }
        /// <summary>
        /// Cover End Date
        /// </summary>
        DateTime CoverEndDateTime { get; set; }
        /// <summary>
        /// Placement Type
        /// </summary>
        int TypeListItemId { get; set; }
        /// <summary>
        /// Notes
        /// </summary>
        string Notes { get; set; }
        /// <summary>
        /// Job ID
        /// </summary>
        int JobId { get; set; }
}
}
