namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// The values for the checkin result types.
    /// </summary>
    public enum PlacementCheckinLogResult
    {
        /// <summary>
        /// Not set.
        /// </summary>
        None = 0,

        /// <summary>
        /// The worker arrived ok.
        /// </summary>
        ArrivedOk = 1,

        /// <summary>
        /// The worker arrived late.
        /// </summary>
        ArrivedLate = 2,

        /// <summary>
        /// The worker is not there when they should be.
        /// </summary>
        NoShow = 3,
        Success = 4
    }
}
