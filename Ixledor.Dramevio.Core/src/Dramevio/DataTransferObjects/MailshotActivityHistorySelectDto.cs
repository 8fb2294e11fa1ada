using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMailshotActivityHistorySelectDto" />
    public class MailshotActivityHistorySelectDto : MailshotActivityHistoryDto, IMailshotActivityHistorySelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public int? CompanyId { get; set; }

        /// <inheritdoc />
        public string CompanyName { get; set; }

        #endregion
    }
}
