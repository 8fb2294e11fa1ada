using Ixledor.Itris.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of an email server; it adds nothing to the base.
    /// </summary>
    public class EmailServerSelectDto : EmailServerDto, IEmailServerSelectDto {}

}
