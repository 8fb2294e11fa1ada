using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.RecordOwnership.BusinessLogic
{
    public interface IRecordOwnerManager : IBaseBusinessObjectManager<IRecordOwner>
    {
        int Count { get; }
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IRecordOwner>> WorkSpaces { get; }
    }
}
