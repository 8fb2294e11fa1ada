using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.Interfaces.Managers
{
    /// <summary>
    /// The logins that an application saved on this machine.
    /// </summary>
    public interface ILoginManager
    {
        string ApplicationId { get; set; }

        void Load(string filePath);

        IEnumerable<ICredential> GetLogins(string filePath);

        void AssignLogin(ICredential credential, bool isDefault);

        bool RemoveLogin(ICredential credential);
    }
}
