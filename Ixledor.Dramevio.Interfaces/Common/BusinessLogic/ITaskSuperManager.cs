using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ITaskSuperManager
    {
        /// <summary>
        /// Creates the task events that the trigger's action on the record sets off.
        /// </summary>
        void CreateTaskEventFromTrigger(DramevioTableId triggerTableId, int triggerRecordId, TaskTriggerAreaAction actionType, WorkType workType, int? companyId);
    }
}
