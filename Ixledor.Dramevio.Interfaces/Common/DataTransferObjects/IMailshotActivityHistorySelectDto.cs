using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMailshotActivityHistorySelectDto : ICommonDataTransferObject, IMailshotActivityHistoryDto
    {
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
