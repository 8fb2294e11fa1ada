using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="INameHistoryDto" />
    public class NameHistoryDto : CommonDataTransferObject, INameHistoryDto
    {
        #region Properties

        /// <inheritdoc />
        public int TableId { get; set; }

        /// <inheritdoc />
        public int RecordId { get; set; }

        /// <inheritdoc />
        public byte RecordType { get; set; }

        /// <inheritdoc />
        public DateTime? EndDate { get; set; }

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string MiddleName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string Reason { get; set; }

        #endregion
    }
}
