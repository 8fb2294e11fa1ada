using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMailshotActivitySelectDto" />
    public class MailshotActivitySelectDto : MailshotActivityDto, IMailshotActivitySelectDto
    {
    }
}
