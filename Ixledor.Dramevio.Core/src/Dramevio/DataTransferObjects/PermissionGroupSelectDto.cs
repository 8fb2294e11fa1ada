using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc cref="IPermissionGroupSelectDto" />
    public class PermissionGroupSelectDto : PermissionGroupDto, IPermissionGroupSelectDto
    {
    }
}
