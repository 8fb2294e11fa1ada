namespace Ixledor.Dramevio.Lib.Common
{
    /// <summary>
    /// Unknown is 0 and the default. Values 1 to 9 are explicit, so reordering members in source
    /// keeps their numbers. Each member's comment shows how a sample name is rendered in that
    /// format.
    /// </summary>
    public enum EmailNameFormat
    {
        /// <summary>
        /// Undetermined format
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Firstname Only (Sue)
        /// </summary>
        FirstNameOnly = 1,

        /// <summary>
        /// Firstinitial Lastname (J Smith)
        /// </summary>
        FirstInitialLastName = 2,

        /// <summary>
        /// Firstname Lastinitial (Sue S)
        /// </summary>
        FirstNameLastInitial = 3,

        /// <summary>
        /// Firstname Lastname (Sue Smith)
        /// </summary>
        FirstNameLastName = 4,

        /// <summary>
        /// Firstinitial Middleinitial Lastinitial (C J S)
        /// </summary>
        Initials = 5,

        /// <summary>
        /// Lastname Firstinitial (Smith S)
        /// </summary>
        LastNameFirstInitial = 6,

        /// <summary>
        /// Lastinitial Firstname (S Sue)
        /// </summary>
        LastInitialFirstName = 7,

        /// <summary>
        /// Lastname Only (Smith)
        /// </summary>
        LastNameOnly = 8,

        /// <summary>
        /// Lastname Firstname (Smith Sue)
        /// </summary>
        LastNameFirstName = 9,
        None = Unknown,
        FirstName = FirstNameOnly,
        LastName = LastNameOnly,
        FirstLastInitial = 10
    }
}
