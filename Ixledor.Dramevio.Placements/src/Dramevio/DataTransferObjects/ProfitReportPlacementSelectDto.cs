using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
	/// <summary>
	/// Placement row feeding the profit report, restricted to the fields used to filter by period,
	/// owner, department and division.
	/// </summary>
	public class ProfitReportPlacementSelectDto : CommonDataTransferObject, IProfitReportPlacementSelectDto
	{
        /// <summary>
        /// The start date
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The end date
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// The table id
        /// </summary>
        public short TableId { get; set; }

        /// <summary>
        /// The unique id of the associated added by user record
        /// </summary>
        public int OwnerUserId { get; set; }

        /// <summary>
        /// A nullable unique code to identify the department the placement belongs to
        /// </summary>
        public int? DepartmentId { get; set; }

        /// <summary>
        /// A nullable unique code to identify the division the placement belongs to
        /// </summary>
        public int? DivisionId { get; set; }
    }
}
