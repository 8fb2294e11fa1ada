using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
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
