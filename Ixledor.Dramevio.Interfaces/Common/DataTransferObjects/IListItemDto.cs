using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IListItemDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int? ParentId { get; set; }
        /// <inheritdoc />
        int RecordType { get; set; }
        /// <inheritdoc />
        int? SystemType { get; set; }
        /// <inheritdoc />
        string Name { get; set; }
        /// <inheritdoc />
        int? Colour { get; set; }
        /// <inheritdoc />
        int? IntegerData { get; set; }
        /// <inheritdoc />
        string StringData { get; set; }
        /// <inheritdoc />
        int DisplayOrder { get; set; }
        /// <inheritdoc />
        string Comment { get; set; }
        /// <inheritdoc />
        bool IsDefault { get; set; }
        /// <inheritdoc />
        bool IsAssignable { get; set; }
}
}
