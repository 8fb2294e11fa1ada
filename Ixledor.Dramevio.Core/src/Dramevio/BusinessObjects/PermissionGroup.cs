/*
 * Groups a named collection of permission sets, one per source, under a single permission group.
 */
using System.Collections.Generic;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PermissionGroup : CommonBusinessObject, IPermissionGroup
    {
        public string Name { get; set; }

        public List<IPermissionSet> PermissionSets { get; set; }
    }
}
