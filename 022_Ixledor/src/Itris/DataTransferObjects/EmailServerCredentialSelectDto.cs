using Ixledor.Itris.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of a credential; it adds nothing to the base.
    /// </summary>
    public class EmailServerCredentialSelectDto : EmailServerCredentialDto, IEmailServerCredentialSelectDto {}
  
}
