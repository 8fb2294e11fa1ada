using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IUserGroupManager : IBaseBusinessObjectManager<IUserGroup>
    {
            IEnumerable<IUserGroup> AccessGroups { get; }
}
}
