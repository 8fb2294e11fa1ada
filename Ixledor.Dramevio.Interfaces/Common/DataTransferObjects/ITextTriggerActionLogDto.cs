using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ITextTriggerActionLogDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Records one action a text trigger took on one record for one user.
        /// </summary>
        int TextTriggerId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        int UserId { get; set; }
        int ActionArea { get; set; }
        byte ActionType { get; set; }
        /// <summary>
        /// Nullable; null means no notification time was recorded.
        /// </summary>
        DateTime? NotifyDateTime { get; set; }
}
}
