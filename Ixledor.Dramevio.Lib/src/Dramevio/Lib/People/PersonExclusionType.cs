namespace Ixledor.Dramevio.Lib.People
{
    /// <summary>
    /// Values representing different types of exclusion relationships.
    /// </summary>
    public enum PersonExclusionType
    {
        /// <summary>
        /// Zero is Undefined, so an unset exclusion is neither a caution nor a prevention.
        /// </summary>
        Undefined = 0,
        Caution = 1,
        Prevention = 2,
        None = Undefined,
        Soft = Caution,
        Hard = Prevention
    }
}
