/*
 * Describes leave on a placement as a start date plus a day count, with optional times, AWR-pause
 * and replacement flags, a reason and category; the end date is derived.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data transfer object for Placement Time Off
    /// </summary>
    public class PlacementTimeOff : CommonBusinessObject, IPlacementTimeOff
    {
        #region Public Properties
        public int PlacementId { get; set; }
        public int ApplicantId { get; set; }
        public int JobId { get; set; }
        public int CompanyId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? FromTime { get; set; }
        public DateTime? ToTime { get; set; }
        public int NumberOfDays { get; set; }
        public bool IsAwrPaused { get; set; }
        public bool IsAllDay { get; set; }
        public bool ReplacementRequired { get; set; }
        public string Reason { get; set; }
        public int? CategoryId { get; set; }

        /// <summary>
        /// Counts inclusively: three days starting on the 4th end on the 6th, and zero days ends
        /// the day before StartDate.
        /// </summary>
        public DateTime EndDate => StartDate.AddDays(NumberOfDays - 1);
        #endregion Public Properties

        /// <summary>
        /// Defaults to one all-day absence today, so EndDate equals StartDate.
        /// </summary>
        public PlacementTimeOff()
        {
            IsAllDay = true;
            StartDate = DateTime.Today;
            NumberOfDays = 1;
        }
    }
}
