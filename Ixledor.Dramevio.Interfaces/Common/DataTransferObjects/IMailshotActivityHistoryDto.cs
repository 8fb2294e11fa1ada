using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMailshotActivityHistoryDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int MailshotActivityId { get; set; }
        /// <inheritdoc />
        int PersonId { get; set; }
        /// <inheritdoc />
        int? CompanyContactId { get; set; }
}
}
