using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IAddressLinkManager : IBaseBusinessObjectManager<IAddressLink>
    {
            IList<IWorkspace<IAddressLink>> WorkSpaces { get; }
        ICollection<IAddressLink> Select(DramevioTableId? tableId = null, int? recordId = null);
            ICollection<IAddressLink> AllDirtyItems { get; }
}
}
