using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="ILoginNameSelectDto" />
    public class LoginNameSelectDto : LoginNameDto, ILoginNameSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public int? AssignedUserId { get; set; }

        #endregion
    }
}
