namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Values representing the possible gender options for a person.
    /// </summary>
    public enum GenderType
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female.
        /// </summary>
        Female = 2

    }
}
