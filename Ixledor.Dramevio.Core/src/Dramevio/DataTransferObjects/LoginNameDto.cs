using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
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
