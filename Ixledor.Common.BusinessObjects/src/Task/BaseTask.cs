using Ixledor.Common.Interfaces.BusinessObjects.Task;
using Ixledor.Common.Lib.Extensions;
using System.Collections.Generic;

namespace Ixledor.Common.BusinessObjects.Task
{
    /// <summary>
    /// This class provides a base for Task classes to use. It provides generic information required for all Task's, including
    /// access to the Database and information on how many times the task has gone wrong.
    /// </summary>
    public abstract class BaseTask<TTaskContext> : IBaseTask<TTaskContext>
        where TTaskContext : ITaskContext
    {
        IBaseDatabaseWorkerTasks _baseDatabaseWorkerTasks;

        IList<string> _messages;

        /// <summary>
        ///     Constructor
        /// </summary>
        protected BaseTask()
        {
            // Fault counting is left to the derived task; this base only compares the count
            // against the maximum.
            this.ConsecutiveFaults = 0;
            this.MaxConsecutiveFaults = 3;
        }

        /// <summary>
        /// The number of consecutive faults of this task, maintained by the derived class.
        /// </summary>
        public int ConsecutiveFaults { get; protected set; }
        
        #region Properties

        /// <summary>
        /// Access to the Data Repository for use in a derived class
        /// </summary>
        public Interfaces.DataAccessObjects.IDataProxy DataProxy
        {
            get
            {
                // Reads through TaskContext, so it works only after Initialise has set the
                // context.
                return this.TaskContext.DataProxy;
            }

        }

        /// <summary>
        /// Returns true if the main program is in the process of terminating.
        /// </summary>
        public bool IsDisposing => _baseDatabaseWorkerTasks.IsDisposing;

        /// <summary>
        /// This is the maximum number of faults that the task can consecutively occur.
        /// The default is three.
        /// </summary>
        public int MaxConsecutiveFaults { get; protected set; }

        /// <summary>
        /// This is the class that implements ITaskContext by the caller of this task.
        /// </summary>
        public TTaskContext TaskContext { get; private set; }

        /// <summary>
        /// This contains the id of the TASK_LOG entity instanciated to record this task
        /// </summary>
        public int TaskLogId { get; set; }

        /// <summary>
        /// Access to an user for use in a derived class
        /// </summary>
        public Interfaces.BusinessObjects.IUserProxy UserProxy
        {
            get
            {
                return this.TaskContext.UserProxy;
            }

        }

        #endregion


        /// <summary>
        /// This method is implemented by the derived class to do the work of the task; it is called by Execute().
        /// </summary>
        protected abstract bool OnExecute();


        /// <summary>
        /// This method is called by Initialise() to let the derived class initialise itself.
        /// </summary>
        protected abstract bool OnInitialise();

        /// <summary>
        /// Checks if anything is in a fault condition for the watchdog.
        /// </summary>
        protected bool AnyIssueForWatchdog()
        {
            // Needs Initialise to have run first; before that the worker field is null.
            return _baseDatabaseWorkerTasks.AnyIssueForWatchdog();
        }

        /// <summary>
        /// This method causes all tasks to be paused
        /// </summary>
        protected void PauseAllTasks()
        {
            _baseDatabaseWorkerTasks.PauseAllTasks();
        }

        public abstract void Dispose();

        /// <summary>
        /// This method will cause all tasks to be resumed after a
        /// pause.
        /// </summary>
        protected void ResumeAllTasks()
        {
            _baseDatabaseWorkerTasks.ResumeAllTasks();
        }

        public void AddTaskLogMessage(string message)
        {
            // Null or empty messages are dropped, and the list is created on first use.
            if (string.IsNullOrEmpty(message)) return;

            if ( _messages == null )
            {
                _messages = new List<string>();
            }

            _messages.Add(message);
        }


        /// <summary>
        ///     This method runs the task through OnExecute().  It returns true when the task succeeded
        ///     or when the number of consecutive faults has reached the maximum.
        /// </summary>
        public bool Execute()
        {
            // A failure still counts as done once the consecutive fault count reaches the maximum,
            // 3 by default. With a count of 3 a failed run returns true so the caller stops
            // retrying.
            bool result = OnExecute();

            if (result == true)
            {
                return result;
            }

            return (ConsecutiveFaults < MaxConsecutiveFaults) ? false : true;
        }


        public string GetTaskLogMessage()
        {
            // Returns null rather than an empty string when nothing was logged; otherwise messages
            // are joined one per line.
            if (_messages.IsNullOrEmpty())
            {
                return null;
            }

            return string.Join("\n",_messages);
        }

        /// <summary>
        /// This method is called by the main program to initialise this class and allow an 
        /// ITaskContext to be passed into the class from the main program.
        /// </summary>
        /// <param name="taskContext"></param>
        /// <param name="baseDatabaseWorkerTasks"></param>
        public virtual bool Initialise(TTaskContext taskContext, IBaseDatabaseWorkerTasks baseDatabaseWorkerTasks)
        {
            // Both are set before OnInitialise, so the derived class can already use DataProxy,
            // UserProxy and the worker from there.
            TaskContext = taskContext;

            _baseDatabaseWorkerTasks = baseDatabaseWorkerTasks;

            return this.OnInitialise();
        }
    }
}
