using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupLinkManager : IBaseBusinessObjectManager<IRecordGroupLink>
    {
        IList<IWorkspace<IRecordGroupLink>> WorkSpaces { get; }
            IWorkspace<IRecordGroupLink> AddWorkSpace(IRecordGroupLink sourceItem = null, WorkspaceAction mode = WorkspaceAction.Insert);
        /// <summary>
        /// Commits, or saves, all the items in the list.
        /// </summary>
        /// <param name="removeWorkSpace"></param>
        /// <returns></returns>
        bool CommitAll(bool removeWorkSpace = true);
}
}
