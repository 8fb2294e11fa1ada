using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionSetSelectDto" />
    public class PermissionSetSelectDto : PermissionSetDto, IPermissionSetSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string PermissionGroupName { get; set; }

        /// <inheritdoc />
        public string SourceName1 { get; set; }

        /// <inheritdoc />
        public string SourceName2 { get; set; }

        #endregion
    }
}
