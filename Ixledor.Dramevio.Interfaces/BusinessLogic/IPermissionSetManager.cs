using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IPermissionSetManager
    {
            IPermissionSet GetPermissionSetForGroupId(int permissionGroupId);
}
}
