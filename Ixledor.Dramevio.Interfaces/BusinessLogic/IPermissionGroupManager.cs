using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IPermissionGroupManager : IBaseBusinessObjectManager<IPermissionGroup>
    {
            /// <summary>
        /// A group is a duplicate when another group, meaning one with a different Id, has exactly
        /// the same Name; the comparison is case-sensitive and ordinal, so "Admin" and "admin" are
        /// not duplicates.
        /// </summary>
        bool IsDuplicatedItem(IPermissionGroup item);
}
}
