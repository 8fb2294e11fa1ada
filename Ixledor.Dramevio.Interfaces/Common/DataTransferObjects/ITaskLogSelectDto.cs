using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ITaskLogSelectDto : ICommonDataTransferObject
    {
            int ApplicationType { get; set; }
        int TaskType { get; set; }
        string ComputerName { get; set; }
        /// <summary>
        /// A null EndDateTime marks a task that has not ended.
        /// </summary>
        DateTime StartDateTime { get; set; }
        DateTime? EndDateTime { get; set; }
        string Details { get; set; }
        /// <summary>
        /// Status is a byte code.
        /// </summary>
        byte Status { get; set; }
}
}
