using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IRebateStageManager : IBaseBusinessObjectManager<IRebateStage>
    {
            void MoveUncommittedItemsToWorkspaces();
        void ClearWorkspaces();
        IList<IWorkspace<IRebateStage>> WorkSpaces { get; }
}
}
