using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMailshotActivityHistoryDto" />
    public class MailshotActivityHistoryDto : CommonDataTransferObject, IMailshotActivityHistoryDto
    {
        #region Properties

        /// <inheritdoc />
        public int MailshotActivityId { get; set; }

        /// <inheritdoc />
        public int PersonId { get; set; }

        /// <inheritdoc />
        public int? CompanyContactId { get; set; }

        #endregion
    }
}
