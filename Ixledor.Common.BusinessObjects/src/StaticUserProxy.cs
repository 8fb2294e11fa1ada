/*
 * Keeps one process-wide user and credential pair, created on first read of UserProxy; the private
 * constructor prevents instances being made elsewhere.
 */
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects
{
    public class StaticUserProxy : IUserProxy
    {
        private StaticUserProxy()
        {
        }

        public ICommonUserObject User { get; set; }

        public ICredential LoginCredentials { get; set; }

        private static StaticUserProxy _userProxy;

        public static StaticUserProxy UserProxy => _userProxy ?? (_userProxy = new StaticUserProxy());
    }
}
