/*
 * Forwards task triggers to the task super manager, which is resolved from the IoC container on
 * first use and then reused for later calls.
 */
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Services
{
  public class TaskEventService : ITaskEventService
  {
    private ITaskSuperManager _taskSuperManager;

    public void CreateTaskEventFromTrigger(DramevioTableId  triggerTableId, int triggerRecordId, TaskTriggerAreaAction actionType, WorkType workType, int? companyId)
    {
      if (_taskSuperManager == null)
      {
        _taskSuperManager = IoC.Resolve<ITaskSuperManager>();
      }

      // If resolution yielded null, forwarding is skipped and resolution is tried again on the
      // next call.
      _taskSuperManager?.CreateTaskEventFromTrigger(triggerTableId, triggerRecordId, actionType, workType, companyId);
    }
  }
}
