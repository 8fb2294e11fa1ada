namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Check in option for booking placements.
    /// </summary>
    public enum PlacementCheckInOption
    {
        /// <summary>
        /// Zero is None, so an unset placement has no check-in.
        /// </summary>
        None = 0,
        FirstDayOnly = 1,
        Continuous = 2,
        Satisfied = 3,
    }
}
