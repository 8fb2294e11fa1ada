using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IMailshotActivitySelectDto" />
    public class MailshotActivitySelectDto : MailshotActivityDto, IMailshotActivitySelectDto
    {
    }
}
