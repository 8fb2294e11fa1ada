using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementTimeOffSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// The placement record id
        /// </summary>
        int PlacementId { get; set; }
        /// <summary>
        /// The unique id of the linked job
        /// </summary>
        int JobId { get; set; }
        /// <summary>
        /// The unique company id of the linked job
        /// </summary>
        int CompanyId { get; set; }
        /// <summary>
        /// The start date of time off
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// The from time of placement day
        /// </summary>
        DateTime? FromTime { get; set; }
        /// <summary>
        /// The to time of placement day
        /// </summary>
        DateTime? ToTime { get; set; }
        /// <summary>
        /// The number of days for this time off
        /// </summary>
        int NumberOfDays { get; set; }
        /// <summary>
        /// Flag indicating whether this is an all day time off
        /// </summary>
        bool IsAllDay { get; set; }
        /// <summary>
        /// Flag indicating whether the awr is paused
        /// </summary>
        bool IsAwrPaused { get; set; }
        /// <summary>
        /// Flag indicating whether placement replacement is required
        /// </summary>
        bool ReplacementRequired { get; set; }
        /// <summary>
        /// Reason for time off
        /// </summary>
        string Reason { get; set; }
        /// <summary>
        /// The list item category id
        /// </summary>
        int? CategoryId { get; set; }
}
}
