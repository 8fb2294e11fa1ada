/*
 * Maps text trigger action log entries between the select DTO, the DTO and the business object.
 * Each entry ties a trigger to a table record, a user and a notify time. Three fields change type:
 * the table id becomes DramevioTableId and returns as int, while the action area and action type
 * become their enums and return as bytes. The two inbound methods are field-for-field identical.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    public class TextTriggerActionLogAdaptor : CommonWorkspaceAdaptor<ITextTriggerActionLog, ITextTriggerActionLogSelectDto, ITextTriggerActionLogDto>
    {
        /// <summary>
        /// None of the three enum casts checks its value, so an unknown area or type code is kept
        /// as an unnamed enum value.
        /// </summary>
        public override ITextTriggerActionLog CreateBusinessObject(ITextTriggerActionLogSelectDto item)
        {
            return new TextTriggerActionLog
                   {
                       TextTriggerId = item.TextTriggerId,
                       TableId = (DramevioTableId)item.TableId,
                       RecordId = item.RecordId,
                       UserId = item.UserId,
                       ActionArea = (TextTriggerActionArea)item.ActionArea,
                       ActionType = (TextTriggerActionType)item.ActionType,
                       NotifyDateTime = item.NotifyDateTime
                   };
        }

        public override ITextTriggerActionLog CreateBusinessObjectFromDto(ITextTriggerActionLogDto item)
        {
            return new TextTriggerActionLog
                   {
                       TextTriggerId = item.TextTriggerId,
                       TableId = (DramevioTableId)item.TableId,
                       RecordId = item.RecordId,
                       UserId = item.UserId,
                       ActionArea = (TextTriggerActionArea)item.ActionArea,
                       ActionType = (TextTriggerActionType)item.ActionType,
                       NotifyDateTime = item.NotifyDateTime
                   };
        }

        /// <summary>
        /// ActionArea and ActionType are narrowed to byte while TableId stays int. Under unchecked
        /// conversion, an area or type code above 255 does not survive; for example, 300 becomes
        /// 44.
        /// </summary>
        public override ITextTriggerActionLogDto CreateDataTransferObject(ITextTriggerActionLog item)
        {
            return new TextTriggerActionLogDto
                   {
                       TextTriggerId = item.TextTriggerId,
                       TableId = (int)item.TableId,
                       RecordId = item.RecordId,
                       UserId = item.UserId,
                       ActionArea = (byte)item.ActionArea,
                       ActionType = (byte)item.ActionType,
                       NotifyDateTime = item.NotifyDateTime
                   };
        }
    }
}
