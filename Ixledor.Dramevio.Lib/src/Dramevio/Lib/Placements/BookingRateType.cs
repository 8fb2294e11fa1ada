namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Types of booking rate.
    /// </summary>
    public enum BookingRateType
    {
        /// <summary>
        /// The rate is a normal charge rate.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// The rate is a global charge rate.
        /// </summary>
        Global =1,

        /// <summary>
        /// The rate is a framework charge rate.
        /// </summary>
        Framework =2,
        None = 3,
        BookingRates = 4
    }
}
