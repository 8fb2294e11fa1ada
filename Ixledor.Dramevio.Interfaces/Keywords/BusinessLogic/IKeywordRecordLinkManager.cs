using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordRecordLinkManager : IBaseBusinessObjectManager<IKeywordRecordLink>
    {
        int Count { get; }
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IKeywordRecordLink>> WorkSpaces { get; }
    }
}
