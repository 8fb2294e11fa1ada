using Ixledor.Common.DataTransferObjects;
using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="ILoginControlSelectDto" />
    public class LoginControlSelectDto : LoginControlDto, ILoginControlSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string UserFirstName { get; set; }

        /// <inheritdoc />
        public string UserLastName { get; set; }

        #endregion
    }
}
