namespace Ixledor.Common.Lib.Infrastructure.Network
{
    /// <summary>
    /// The Windows domain of the user running the program.
    /// </summary>
    public static class UserDomain
    {
        /// <summary>
        /// Whether the user belongs to Ixledor Systems' own domain, which the licence rules and the
        /// release branches exempt. The code names no such domain, so no account is taken for one:
        /// this stays false, and no setting or machine name can make it pass the licence checks.
        /// </summary>
        public static bool IsIxledorSystems()
        {
            return false;
        }
    }
}
