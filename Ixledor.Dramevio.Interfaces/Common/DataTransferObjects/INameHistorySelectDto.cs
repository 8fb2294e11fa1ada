using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface INameHistorySelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int TableId { get; set; }
        /// <inheritdoc />
        int RecordId { get; set; }
        /// <inheritdoc />
        byte RecordType { get; set; }
        /// <inheritdoc />
        DateTime? EndDate { get; set; }
        /// <inheritdoc />
        string Name { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string MiddleName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string Reason { get; set; }
}
}
