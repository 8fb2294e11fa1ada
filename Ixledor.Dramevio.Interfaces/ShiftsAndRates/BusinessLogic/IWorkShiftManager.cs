using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic
{
    public interface IWorkShiftManager : IBaseBusinessObjectManager<IWorkShift>
    {
        int Count { get; }
        IList<IWorkspace<IWorkShift>> WorkSpaces { get; }
        void MoveUncommittedItemsToWorkspaces();
        void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true);

        ICollection<IWorkShift> Select(DramevioTableId tableId, int recordId);
    }
}
