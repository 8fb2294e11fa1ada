using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IPermissionSetManager
    {
            /// <summary>
        /// Count on the number of items in the list
        /// The List must have already been filled before calling this method
        /// </summary>
        int Count { get; }
        IPermissionSet GetPermissionSetForGroupId(int permissionGroupId);
}
}
