using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="ILoginNameDto" />
    public class LoginNameDto : CommonDataTransferObject, ILoginNameDto
    {
        #region Properties

        /// <inheritdoc />
        public string AliasName { get; set; }

        /// <inheritdoc />
        public string Login { get; set; }

        /// <inheritdoc />
        public string Password { get; set; }

        #endregion
    }
}
