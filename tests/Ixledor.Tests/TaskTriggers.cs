using System.Collections.Generic;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Services;

namespace Ixledor.Tests
{
    /// <summary>
    /// The main application's task module (not part of this code), which raises the tasks that a record's trigger sets
    /// off: here it notes the triggers. Registered as the main application registers it, behind the program's own
    /// task event service, which the managers resolve.
    /// </summary>
    internal sealed class TaskTriggers : ITaskSuperManager
    {
        public TaskTriggers()
        {
            IoC.Register<ITaskSuperManager>(this);
            IoC.Register<ITaskEventService>(new TaskEventService());
        }

        public List<(DramevioTableId Table, int RecordId, TaskTriggerAreaAction Action, WorkType WorkType)> Raised { get; } = new List<(DramevioTableId, int, TaskTriggerAreaAction, WorkType)>();

        public void CreateTaskEventFromTrigger(DramevioTableId triggerTableId, int triggerRecordId, TaskTriggerAreaAction actionType, WorkType workType, int? companyId) => Raised.Add((triggerTableId, triggerRecordId, actionType, workType));
    }
}
