using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IPermissionGroupSelectDto : ICommonDataTransferObject, IPermissionGroupDto
    {
}
}
