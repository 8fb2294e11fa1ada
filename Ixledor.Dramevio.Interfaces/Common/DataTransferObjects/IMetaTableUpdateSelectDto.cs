using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMetaTableUpdateSelectDto : ICommonDataTransferObject
    {
            /// <inheritdoc />
        int TableId { get; set; }
        /// <inheritdoc />
        int? UserId { get; set; }
        /// <inheritdoc />
        DateTime LastUpdateDateTime { get; set; }
        /// <inheritdoc />
        int? SystemType { get; set; }
}
}
