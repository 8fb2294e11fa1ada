using Ixledor.Dramevio.Lib.Common;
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

        /// <summary>
        /// Creates the placement's record source, or assigns an existing one to it.
        /// </summary>
        void UpdateCreateAssignPlacementSource(int placementId, int? recordSourceId, int userId, int personId, DramevioTableId? recordSourceTableId, int? recordSourceRecordId, int? mediaChannelId, bool removeSource, int modifiedUserId);
    }
}
