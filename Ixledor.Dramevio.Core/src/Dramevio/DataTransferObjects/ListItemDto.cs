using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IListItemDto" />
    public class ListItemDto : CommonDataTransferObject, IListItemDto
    {
        #region Properties

        /// <inheritdoc />
        public int? ParentId { get; set; }

        /// <inheritdoc />
        public int RecordType { get; set; }

        /// <inheritdoc />
        public int? SystemType { get; set; }

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public int? Colour { get; set; }

        /// <inheritdoc />
        public int? IntegerData { get; set; }

        /// <inheritdoc />
        public string StringData { get; set; }

        /// <inheritdoc />
        public int DisplayOrder { get; set; }

        /// <inheritdoc />
        public string Comment { get; set; }

        /// <inheritdoc />
        public bool IsDefault { get; set; }

        /// <inheritdoc />
        public bool IsAssignable { get; set; }

        #endregion
    }
}
