/*
 * Records one run of a task: application and task type codes, the computer name, start and
 * optional end times, details and a byte status.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class TaskLogDto : CommonDataTransferObject, ITaskLogDto
    {
        public int ApplicationType { get; set; }

        public int TaskType { get; set; }

        public string ComputerName { get; set; }

        public System.DateTime StartDateTime { get; set; }

        /// <summary>
        /// EndDateTime is nullable while StartDateTime is not, so a row can hold a task that has
        /// started but has no end time.
        /// </summary>
        public Nullable<System.DateTime> EndDateTime { get; set; }

        public string Details { get; set; }

        public byte Status { get; set; }
    }
}
