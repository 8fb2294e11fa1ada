namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Values representing different types of directions of exclusion relationships.
    /// </summary>
    public enum PersonExclusionDirection
    {
        /// <summary>
        /// Zero is Undefined; values are stored, so they must keep their numbers.
        /// </summary>
        Undefined = 0,
        Applicant = 1,
        Contact = 2,
        Mutual = 3,
        Agency = 4,
    }
}
