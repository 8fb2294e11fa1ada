using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ITextTriggerActionLog : ICommonBusinessObject
    {
            int TextTriggerId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        int UserId { get; set; }
        /// <summary>
        /// Area and type together say where the trigger fired and what was done. NotifyDateTime
        /// stays null until a notification time is recorded.
        /// </summary>
        TextTriggerActionArea ActionArea { get; set; }
        TextTriggerActionType ActionType { get; set; }
        DateTime? NotifyDateTime { get; set; }
}
}
