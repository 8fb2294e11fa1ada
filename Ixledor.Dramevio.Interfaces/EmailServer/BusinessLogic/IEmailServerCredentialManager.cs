using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic
{
    public interface IEmailServerCredentialManager : IBaseBusinessObjectManager<IEmailServerCredential>
    {
            /// <summary>
        /// Searches the already loaded Items rather than the database; the address match ignores
        /// case by the current culture and the server id must match exactly. Returns null when
        /// nothing matches.
        /// </summary>
        IEmailServerCredential ItemByEmailAddressAndServerId(string emailAddress, int emailServerId);
        /// <summary>
        /// Picks the first credential flagged as default; if several are flagged, list order
        /// decides, and with none it returns null.
        /// </summary>
        IEmailServerCredential SelectDefault();
}
}
