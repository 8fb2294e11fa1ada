/*
 * Maps task log entries between the select DTO, the DTO and the business object. Each entry
 * records a task run on a computer, with its start time, end time, details and status. Application
 * type and status are numeric codes in the DTOs and enums in the business object. The task type,
 * computer name, times and details are copied without conversion.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Task;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class TaskLogAdaptor : CommonWorkspaceAdaptor<ITaskLog, ITaskLogSelectDto, ITaskLogDto>
    {
        /// <summary>
        /// Same field set and casts as CreateBusinessObjectFromDto. Neither enum cast validates its
        /// code, so an undefined status number arrives as an unnamed TaskLogStatus.
        /// </summary>
        public override ITaskLog CreateBusinessObject(ITaskLogSelectDto item)
        {
            return new TaskLog
                   {
                       ApplicationType = (IxledorApplicationType)item.ApplicationType,
                       TaskType = item.TaskType,
                       ComputerName = item.ComputerName,
                       StartDateTime = item.StartDateTime,
                       EndDateTime = item.EndDateTime,
                       Details = item.Details,
                       Status = (TaskLogStatus)item.Status
                   };
        }

        public override ITaskLog CreateBusinessObjectFromDto(ITaskLogDto item)
        {
            return new TaskLog
                   {
                       ApplicationType = (IxledorApplicationType)item.ApplicationType,
                       TaskType = item.TaskType,
                       ComputerName = item.ComputerName,
                       StartDateTime = item.StartDateTime,
                       EndDateTime = item.EndDateTime,
                       Details = item.Details,
                       Status = (TaskLogStatus)item.Status
                   };
        }

        /// <summary>
        /// The two enums are written back at different widths: ApplicationType as int and Status as
        /// byte, so a status must fit 0–255.
        /// </summary>
        public override ITaskLogDto CreateDataTransferObject(ITaskLog item)
        {
            return new TaskLogDto
                   {
                       ApplicationType = (int)item.ApplicationType,
                       TaskType = item.TaskType,
                       ComputerName = item.ComputerName,
                       StartDateTime = item.StartDateTime,
                       EndDateTime = item.EndDateTime,
                       Details = item.Details,
                       Status = (byte)item.Status
                   };
        }
    }
}
