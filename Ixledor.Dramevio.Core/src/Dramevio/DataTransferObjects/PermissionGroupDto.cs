using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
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
