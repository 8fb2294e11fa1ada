using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface ITaskEventService
    {
            void CreateTaskEventFromTrigger(DramevioTableId triggerTableId, int triggerRecordId, TaskTriggerAreaAction actionType, WorkType workType = WorkType.None, int? companyId = null);
}
}
