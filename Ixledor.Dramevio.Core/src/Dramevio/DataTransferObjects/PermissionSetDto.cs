using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionSetDto" />
    public class PermissionSetDto : CommonDataTransferObject, IPermissionSetDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public string PermissionSetXmlData { get; set; }

        /// <inheritdoc />
        public int PermissionGroupId { get; set; }

        /// <inheritdoc />
        public int SourceTableId { get; set; }

        /// <inheritdoc />
        public int SourceRecordId { get; set; }

        /// <inheritdoc />
        public bool CanView { get; set; }

        /// <inheritdoc />
        public bool CanCreateOrAssign { get; set; }

        /// <inheritdoc />
        public bool CanModify { get; set; }

        /// <inheritdoc />
        public bool CanRemoveOrDelete { get; set; }

        #endregion
    }
}
