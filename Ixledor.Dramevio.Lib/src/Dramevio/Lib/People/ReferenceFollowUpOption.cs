namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Values representing the different types of follow up options for a
    /// reference.
    /// </summary>
    public enum ReferenceFollowUpOption
    {
        /// <summary>
        /// No follow up set.
        /// </summary>
        None,

        /// <summary>
        /// The user will need to select a date.
        /// </summary>
        Select,

        /// <summary>
        /// The follow up will need to be set to a fixed number of months.
        /// </summary>
        Fixed
    }
}
