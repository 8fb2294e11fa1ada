/*
 * Pairs a user object, given to the constructor, with login credentials that are assigned
 * separately and start as null.
 */
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects
{
	public class InstanceUserProxy : IUserProxy
	{
        public InstanceUserProxy(ICommonUserObject user)
        {
            User = user;
        }

        public ICommonUserObject User { get; set; }

		public ICredential LoginCredentials { get; set; }
	}
}
