namespace Ixledor.Common.Lib.Infrastructure.Network
{
    using System;

    /// <summary>
    /// The Windows domain of the user running the program.
    /// </summary>
    public static class UserDomain
    {
        private const string IxledorSystemsDomainName = "IXLEDOR";

        /// <summary>
        /// True only for an account of Ixledor Systems' own domain. A local account, whose domain
        /// is the machine's name, never counts, whatever the machine is called.
        /// </summary>
        public static bool IsIxledorSystems()
        {
            var domainName = Environment.UserDomainName;
            return string.Equals(domainName, IxledorSystemsDomainName, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(domainName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
