using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionOverrideLogSelectDto" />
    public class PermissionOverrideLogSelectDto : PermissionOverrideLogDto, IPermissionOverrideLogSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string AgreedUserFirstName { get; set; }

        /// <inheritdoc />
        public string AgreedUserLastName { get; set; }

        #endregion
    }
}
