using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMailshotActivityDto" />
    public class MailshotActivityDto : CommonDataTransferObject, IMailshotActivityDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public MailshotSource MailshotSource { get; set; }

        /// <inheritdoc />
        public byte MailshotRecordType { get; set; }

        /// <inheritdoc />
        public string Description { get; set; }

        #endregion
    }
}
