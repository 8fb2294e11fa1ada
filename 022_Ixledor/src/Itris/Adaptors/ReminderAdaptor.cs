using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Interfaces.DataTransferObjects;

namespace Ixledor.Itris.Adaptors
{
    public class ReminderAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IReminder, IReminderSelectDto, IReminderDto>
    {
        public override IReminder CreateBusinessObject(IReminderSelectDto item)
        {
            return new Ixledor.Itris.BusinessObjects.Reminder
            {
            	TableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? (Ixledor.Itris.Lib.Common.ItrisTableId?)null : (Ixledor.Itris.Lib.Common.ItrisTableId)item.ParentTableId,
            	ParentRecordId = item.ParentRecordId,
            	UserId = item.UserId,
            	ReminderOption = (Ixledor.Itris.Lib.Common.ReminderOption)item.ReminderOption,
            	ReminderDateTime = item.ReminderDateTime,
            	IsDismissed = item.IsDismissed,
            	ReminderType = (Ixledor.Itris.Lib.Common.ReminderType)item.ReminderType,
            	IsViewed = item.IsViewed,
            	Details = item.Details
            };
        }

        /// <summary>
        /// Copies the same fields as the select-row path, so both stay in step with
        /// CreateDataTransferObject.
        /// </summary>
        public override IReminder CreateBusinessObjectFromDto(IReminderDto item)
        {
            return new Ixledor.Itris.BusinessObjects.Reminder
            {
            	TableId = (Ixledor.Itris.Lib.Common.ItrisTableId)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? (Ixledor.Itris.Lib.Common.ItrisTableId?)null : (Ixledor.Itris.Lib.Common.ItrisTableId)item.ParentTableId,
            	ParentRecordId = item.ParentRecordId,
            	UserId = item.UserId,
            	ReminderOption = (Ixledor.Itris.Lib.Common.ReminderOption)item.ReminderOption,
            	ReminderDateTime = item.ReminderDateTime,
            	IsDismissed = item.IsDismissed,
            	ReminderType = (Ixledor.Itris.Lib.Common.ReminderType)item.ReminderType,
            	IsViewed = item.IsViewed,
            	Details = item.Details
            };
        }

        public override IReminderDto CreateDataTransferObject(IReminder item)
        {
            return new Ixledor.Itris.DataTransferObjects.ReminderDto
            {
            	TableId = (int)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? (int?)null : (int)item.ParentTableId,
            	ParentRecordId = item.ParentRecordId,
            	UserId = item.UserId,
            	ReminderOption = (byte)item.ReminderOption,
            	ReminderDateTime = item.ReminderDateTime,
            	IsDismissed = item.IsDismissed,
            	ReminderType = (byte)item.ReminderType,
            	IsViewed = item.IsViewed,
            	Details = item.Details
            };
        }
    }
}
