/*
 * Records one run of a task: the application type, a numeric task type, the machine name, the
 * start and optional end time, free-text details and a status.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Common.Lib.Enums.Task;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Class
    /// </summary>
    public class TaskLog : CommonBusinessObject, ITaskLog
    {
        #region Properties

        public Ixledor.Common.Lib.Enums.IxledorApplicationType ApplicationType { get; set; }

        public int TaskType { get; set; }

        public string ComputerName { get; set; }

        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Nullable, unlike StartDateTime, so a log can exist without an end time.
        /// </summary>
        public DateTime? EndDateTime { get; set; }

        public string Details { get; set; }

        public TaskLogStatus Status { get; set; }

        #endregion
    }
}
