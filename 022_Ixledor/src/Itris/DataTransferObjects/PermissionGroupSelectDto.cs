using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionGroupSelectDto" />
    public class PermissionGroupSelectDto : PermissionGroupDto, IPermissionGroupSelectDto
    {
    }
}
