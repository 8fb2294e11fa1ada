using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IPermissionOverrideLogDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int OverrideUserId { get; set; }
        /// <inheritdoc />
        int TableId { get; set; }
        /// <inheritdoc />
        int RecordId { get; set; }
        /// <inheritdoc />
        byte OverrideArea { get; set; }
        /// <inheritdoc />
        byte? OverrideSubmissionLevel { get; set; }
        /// <inheritdoc />
        bool IsAgreed { get; set; }
        /// <inheritdoc />
        DateTime? AgreedDateTime { get; set; }
        /// <inheritdoc />
        int? IsAgreedByUserId { get; set; }
        /// <inheritdoc />
        string ComputerName { get; set; }
        /// <inheritdoc />
        string Notes { get; set; }
}
}
