using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IMetaTableUpdateDto" />
    public class MetaTableUpdateDto : CommonDataTransferObject, IMetaTableUpdateDto
    {
        #region Properties

        /// <inheritdoc />
        public int TableId { get; set; }

        /// <inheritdoc />
        public int? UserId { get; set; }

        /// <inheritdoc />
        public DateTime LastUpdateDateTime { get; set; }

        /// <inheritdoc />
        public int? SystemType { get; set; }

        #endregion
    }
}
