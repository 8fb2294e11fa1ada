namespace Ixledor.Dramevio.Lib.Placements
{
    /// <summary>
    /// Values representing different states for documents sent
    /// to candidates for start of employment.
    /// </summary>
    public enum ContractState : byte
    {
        /// <summary>
        /// Backed by a byte; None (0) means the document has been neither viewed nor answered.
        /// </summary>
        None = 0,
        Viewed = 1,
        Accepted = 2,
        Rejected = 3
    }
}
