using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Task;
using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ITaskLog : ICommonBusinessObject
    {
            IxledorApplicationType ApplicationType { get; set; }
        /// <summary>
        /// Stored as a plain int rather than an enum, so any value is accepted.
        /// </summary>
        int TaskType { get; set; }
        string ComputerName { get; set; }
        DateTime StartDateTime { get; set; }
        /// <summary>
        /// Null while the task has no recorded end.
        /// </summary>
        DateTime? EndDateTime { get; set; }
        string Details { get; set; }
        /// <summary>
        /// Kept separately from the start and end times, so EndDateTime alone is not the status.
        /// </summary>
        TaskLogStatus Status { get; set; }
}
}
