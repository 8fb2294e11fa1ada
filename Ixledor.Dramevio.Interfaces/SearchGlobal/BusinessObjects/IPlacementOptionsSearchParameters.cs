using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementOptionsSearchParameters
    {
            /// <summary>
        /// True/Null if rebates
        /// </summary>
        bool? HasRebates { get; set; }
        /// <summary>
        /// True/Null if in rebate period
        /// </summary>
        bool? IsWithinRebatePeriod { get; set; }
        /// <summary>
        /// True/Null if in grace period
        /// </summary>
        bool? IsWithinGracePeriod { get; set; }
        /// <summary>
        /// True/Null if placements extended; false if showing only non-extended
        /// </summary>
        bool? IsExtended { get; set; }
        /// <summary>
        /// True/Null if timesheets
        /// </summary>
        bool? HasTimesheets { get; set; }
        /// <summary>
        /// True if placement is fixed fee
        /// </summary>
        bool IsFixedFee { get; set; }
        /// <summary>
        /// True if placement is interval charge
        /// </summary>
        bool IsIntervalCharge { get; set; }
}
}
