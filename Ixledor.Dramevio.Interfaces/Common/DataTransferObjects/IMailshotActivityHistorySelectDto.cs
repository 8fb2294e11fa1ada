using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMailshotActivityHistorySelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int MailshotActivityId { get; set; }
        /// <inheritdoc />
        int PersonId { get; set; }
        /// <inheritdoc />
        int? CompanyContactId { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string CompanyName { get; set; }
        /// <inheritdoc />
        int? CompanyId { get; set; }
}
}
