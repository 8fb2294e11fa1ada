using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupUserLinkDto : ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int UserId { get; set; }
        bool CanAssign { get; set; }
        bool CanRemove { get; set; }
        bool CanFlag { get; set; }
        bool IsHidden { get; set; }
        /// <summary>
        /// A list form for sharing with many users at once; together with ReplaceAll it can replace
        /// the whole share list.
        /// </summary>
        string UserIdList { get; set; }
        bool ReplaceAll { get; set; }
        /// <summary>
        /// Notification type and details describe the message sent on sharing.
        /// </summary>
        NotificationType NotificationType { get; set; }
        string NotificationDetails { get; set; }
        string IdList { get; set; }
}
}
