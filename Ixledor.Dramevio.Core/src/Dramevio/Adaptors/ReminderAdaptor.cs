/*
 * Converts reminders attached to a record among select row, DTO and business object, and all three
 * methods copy the same eleven fields. ParentTableId is optional: null stays null in every
 * direction, and any other value is cast between int and DramevioTableId. ReminderOption and
 * ReminderType are read as enums and written back as bytes.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Holds no state. Each method builds a new object, and a null argument throws on the first
    /// member access.
    /// </summary>
    public class ReminderAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IReminder, IReminderSelectDto, IReminderDto>
    {
        /// <summary>
        /// The null test on ParentTableId keeps a missing parent from being cast: null gives null,
        /// while 4 gives (DramevioTableId)4. ParentRecordId is copied as is, with no check that it
        /// is set whenever ParentTableId is.
        /// </summary>
        public override IReminder CreateBusinessObject(IReminderSelectDto item)
        {
            return new Ixledor.Dramevio.BusinessObjects.Reminder
            {
            	TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? null : (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.ParentTableId,
            	ParentRecordId = item.ParentRecordId,
            	UserId = item.UserId,
            	ReminderOption = (Ixledor.Dramevio.Lib.Common.ReminderOption)item.ReminderOption,
            	ReminderDateTime = item.ReminderDateTime,
            	IsDismissed = item.IsDismissed,
            	ReminderType = (Ixledor.Dramevio.Lib.Common.ReminderType)item.ReminderType,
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
            return new Ixledor.Dramevio.BusinessObjects.Reminder
            {
            	TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? null : (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.ParentTableId,
            	ParentRecordId = item.ParentRecordId,
            	UserId = item.UserId,
            	ReminderOption = (Ixledor.Dramevio.Lib.Common.ReminderOption)item.ReminderOption,
            	ReminderDateTime = item.ReminderDateTime,
            	IsDismissed = item.IsDismissed,
            	ReminderType = (Ixledor.Dramevio.Lib.Common.ReminderType)item.ReminderType,
            	IsViewed = item.IsViewed,
            	Details = item.Details
            };
        }

        /// <summary>
        /// Writes back all eleven fields, so a reminder survives a round trip through either read
        /// path unchanged, as long as its enum values fit in a byte.
        /// </summary>
        public override IReminderDto CreateDataTransferObject(IReminder item)
        {
            // ParentTableId goes through the same null test on the way out, so a reminder with no
            // parent table leaves with null. Any other value leaves as the plain int.
            return new Ixledor.Dramevio.DataTransferObjects.ReminderDto
            {
            	TableId = (int)item.TableId,
            	RecordId = item.RecordId,
            	ParentTableId = item.ParentTableId == null ? null : (int)item.ParentTableId,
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
