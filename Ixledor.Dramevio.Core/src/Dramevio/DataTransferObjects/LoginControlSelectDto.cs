using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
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
