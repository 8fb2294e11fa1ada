namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Values representing the different styles the RAT control can display.
    /// </summary>
    public enum BookingRateActiveState
    {
        /// <summary>
        /// Zero is the unset state; rates that match no other member show as Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Is a standard charge rate with an end date.
        /// </summary>
        StandardHistoric = 1,

        /// <summary>
        /// Is a standard charge rate with a blank end date.
        /// </summary>
        StandardCurrent = 2,

        /// <summary>
        /// Is a standard charge rate dated in the future.
        /// </summary>
        StandardFuture = 3,

        /// <summary>
        /// Is an overtime charge rate with an end date.
        /// </summary>
        OvertimeHistoric = 4,

        /// <summary>
        /// Is an overtime charge rate with a blank end date.
        /// </summary>
        OvertimeCurrent = 5,

        /// <summary>
        /// Is an overtime charge rate dated in the future.
        /// </summary>
        OvertimeFuture = 6,
    }
}
