using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Optional placements to cover a job
    /// </summary>
    public class PlacementCoverOption : CommonBusinessObject, IPlacementCoverOption
    {
        #region Public Properties
        /// <summary>
        /// Job ID
        /// </summary>
        public int JobId { get; set; }

        /// <summary>
        /// Placement ID
        /// </summary>
        public int PlacementId { get; set; }

        /// <summary>
        /// Cover Placement ID
        /// </summary>
        public int? CoverPlacementId { get; set; }

        /// <summary>
        /// Cover Start Date
        /// </summary>
        public DateTime CoverStartDateTime { get; set; }

        /// <summary>
        /// Cover End Date
        /// </summary>
        public DateTime CoverEndDateTime { get; set; }

        /// <summary>
        /// Placement Type
        /// </summary>
        public int TypeListItemId { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Job Title
        /// </summary>
        public string JobTitle { get; set; }

        /// <summary>
        /// Placement Start Date
        /// </summary>
        public DateTime PlacementStartDate { get; set; }

        /// <summary>
        /// Placement End Date
        /// </summary>
        public DateTime PlacementEndDate { get; set; }

        /// <summary>
        /// Type Name
        /// </summary>
        public string TypeName { get; set; }
        #endregion Public Properties
    }
}
