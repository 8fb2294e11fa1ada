namespace Ixledor.Dramevio.Lib.MediaAdvertising
{
    /// <summary>
    /// The type of capacity a media has.
    /// </summary>
    public enum MediaCapacity : byte
    {
        /// <summary>
        /// The media is all types.
        /// </summary>
        All,

        /// <summary>
        /// The media is for sourcing.
        /// </summary>
        Sourcing,

        /// <summary>
        /// The media is for advertising.
        /// </summary>
        Advertising
    }
}
