/*
 * Asks whether tasks exist for a trigger area and action, with nullable company and user ids.
 */
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Wpf.Core.Interfaces.Services
{
    public interface ITaskService
    {
        bool HasTasks(TaskTriggerArea triggerArea, TaskTriggerAreaAction triggerAction, int? companyId, int? userId);
    }
}
