using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Read shape of an email process log entry; it adds nothing to the base.
    /// </summary>
    public class EmailItemProcessLogSelectDto : EmailItemProcessLogDto, IEmailItemProcessLogSelectDto
    {
    }
}
