using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Values representing different types of records on the PlacementWorkShiftTime table.
    /// </summary>
    public enum WorkShiftRecordType
    {
        /// <summary>
        /// Undefined is -1, so the default value of 0 reads as the standard work shift.
        /// </summary>
        [Description("Undefined")]
        Undefined = -1,

        /// <summary>
        /// The standard work shift.
        /// </summary>
        [Description("Standard Work Shift")]
        Standard = 0,

        /// <summary>
        /// Default hours.
        /// </summary>
        [Description("Default Hours")]
        DefaultHours = 1,

        /// <summary>
        /// Opening hours.
        /// </summary>
        [Description("Opening Hours")]
        OpeningHours = 2,

        /// <summary>
        /// Availability.
        /// </summary>
        [Description("Availability")]
        Availability = 3,

        /// <summary>
        /// Time Off.
        /// </summary>
        [Description("Time Off")]
        TimeOff = 4,

        /// <summary>
        /// Time off record is created for break from driving route
        /// according to EU rule.
        /// </summary>
        [Description("Driving Break")]
        DrivingBreak = 5,

        /// <summary>
        /// Work shift record is created if placement worker is available in a shift, 
        /// but doesn't take the complete shift.
        /// </summary>
        [Description("Placement Cover")]
        PlacementCover = 6,

    }
}
