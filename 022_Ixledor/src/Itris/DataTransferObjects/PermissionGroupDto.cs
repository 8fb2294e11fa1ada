using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionGroupDto" />
    public class PermissionGroupDto : CommonDataTransferObject, IPermissionGroupDto
    {
        #region Properties

        /// <inheritdoc />
        public string Name { get; set; }

        /// <inheritdoc />
        public string PermissionSetXmlData { get; set; }

        #endregion
    }
}
