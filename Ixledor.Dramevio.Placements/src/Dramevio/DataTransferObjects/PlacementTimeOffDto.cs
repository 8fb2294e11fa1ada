using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
	/// <summary>
	/// Time off for a placement. StartDate and NumberOfDays give the span, for example a StartDate
	/// of the 3rd with NumberOfDays 2 covers the 3rd and 4th.
	/// </summary>
	public class PlacementTimeOffDto : CommonDataTransferObject, IPlacementTimeOffDto
	{
        /// <summary>
        /// The placement record id
        /// </summary>
        public int PlacementId { get; set; }

        /// <summary>
        /// The start date of time off
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The from time of placement day
        /// </summary>
        public DateTime? FromTime { get; set; }

        /// <summary>
        /// The to time of placement day
        /// </summary>
        public DateTime? ToTime { get; set; }

        /// <summary>
        /// The number of days for this time off
        /// </summary>
        public int NumberOfDays { get; set; }

        /// <summary>
        /// Flag indicating whether the awr is paused
        /// </summary>
        public bool IsAwrPaused { get; set; }

        /// <summary>
        /// Flag indicating whether this is an all day time off
        /// </summary>
        public bool IsAllDay { get; set; }

        /// <summary>
        /// Flag indicating whether placement replacement is required
        /// </summary>
        public bool ReplacementRequired { get; set; }

        /// <summary>
        /// Reason for time off
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// The list item category id
        /// </summary>
        public int? CategoryId { get; set; }
    }
}
