using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementTimeOff : ICommonBusinessObject
    {
            int PlacementId { get; set; }
        DateTime StartDate { get; set; }
        DateTime? FromTime { get; set; }
        DateTime? ToTime { get; set; }
        int NumberOfDays { get; set; }
        bool IsAllDay { get; set; }
        bool IsAwrPaused { get; set; }
        bool ReplacementRequired { get; set; }
        string Reason { get; set; }
        int? CategoryId { get; set; }
        /// <summary>
        /// The end date includes StartDate itself. For example, a StartDate of the 10th with
        /// NumberOfDays 3 gives the 12th, and 1 day gives the same day.
        /// </summary>
        DateTime EndDate { get; }
}
}
