using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMailshotActivitySelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        string Name { get; set; }
        /// <inheritdoc />
        MailshotSource MailshotSource { get; set; }
        /// <inheritdoc />
        byte MailshotRecordType { get; set; }
        /// <inheritdoc />
        string Description { get; set; }
}
}
