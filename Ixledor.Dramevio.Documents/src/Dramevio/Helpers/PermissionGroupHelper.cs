using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.BusinessLogic;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Reads the current user's permission sets for a permission group.
    /// </summary>
    public static class PermissionGroupHelper
    {
        /// <summary>
        /// True when the user may view a record of the permission group: a record with no group, or
        /// a group the user holds no set for, can be viewed.
        /// </summary>
        public static bool CanView(int? permissionGroupId)
        {
            if (!permissionGroupId.HasValue)
                return true;

            var permissionSet = IoC.Resolve<IPermissionSetManager>().GetPermissionSetForGroupId(permissionGroupId.Value);
            return permissionSet == null || permissionSet.CanView;
        }
    }
}
