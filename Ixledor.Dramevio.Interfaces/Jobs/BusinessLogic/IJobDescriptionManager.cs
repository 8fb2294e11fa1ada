using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IJobDescriptionManager : IBaseBusinessObjectManager<IJobDescription>
    {
            IJobDescription FirstItem { get; }
        void MoveUncommittedItemsToWorkspaces();
        IList<IWorkspace<IJobDescription>> WorkSpaces { get; }
        /// <summary>
        /// Count on the number of items in the list
        /// The List must have already been filled before calling this method
        /// </summary>
        int Count { get; }
        void RemoveItem(IJobDescription item);
        void ApplyAssignedRecordId(int sourceId, int targetId);
        void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true);
}
}
