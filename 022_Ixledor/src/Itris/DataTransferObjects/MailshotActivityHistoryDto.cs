using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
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
