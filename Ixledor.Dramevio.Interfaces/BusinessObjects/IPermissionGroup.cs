using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IPermissionGroup : ICommonBusinessObject
    {
            string Name { get; set; }
        List<IPermissionSet> PermissionSets { get; set; }
}
}
