using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.BusinessObjects;
using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessLogic
{
    public interface IRecordSourceManager : IBaseBusinessObjectManager<IRecordSource>
    {
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IRecordSource>> WorkSpaces { get; }
    }
}
