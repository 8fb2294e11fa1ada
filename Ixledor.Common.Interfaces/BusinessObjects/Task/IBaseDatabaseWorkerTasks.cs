namespace Ixledor.Common.Interfaces.BusinessObjects.Task
{
    /// <summary>
    /// The worker program that runs the tasks, as the tasks see it.
    /// </summary>
    public interface IBaseDatabaseWorkerTasks
    {
        bool IsDisposing { get; }

        bool AnyIssueForWatchdog();

        void PauseAllTasks();

        void ResumeAllTasks();
    }
}
