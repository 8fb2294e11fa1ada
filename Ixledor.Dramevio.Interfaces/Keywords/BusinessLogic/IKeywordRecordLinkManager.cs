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
            bool DeleteItemById(int id);
        /// <summary>
        /// Clear all links in the manager and also any workspaces associated
        /// with it.
        /// </summary>
        void ClearKeywordLinkIfNew(int keywordId);
}
}
