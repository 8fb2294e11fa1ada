using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionOverrideLogDto" />
    public class PermissionOverrideLogDto : CommonDataTransferObject, IPermissionOverrideLogDto
    {
        #region Properties

        /// <inheritdoc />
        public int OverrideUserId { get; set; }

        /// <inheritdoc />
        public int TableId { get; set; }

        /// <inheritdoc />
        public int RecordId { get; set; }

        /// <inheritdoc />
        public byte OverrideArea { get; set; }

        /// <inheritdoc />
        public byte? OverrideSubmissionLevel { get; set; }

        /// <inheritdoc />
        public string ComputerName { get; set; }

        /// <inheritdoc />
        public bool IsAgreed { get; set; }

        /// <inheritdoc />
        public int? IsAgreedByUserId { get; set; }

        /// <inheritdoc />
        public DateTime? AgreedDateTime { get; set; }

        /// <inheritdoc />
        public string Notes { get; set; }

        #endregion
    }
}
