using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessLogic
{
    public interface ISplitFeeManager : IBaseBusinessObjectManager<ISplitFee>
    {
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<ISplitFee>> WorkSpaces { get; }
    }
}
