/*
 * Link between a record group and a user, carrying permissions (assign, remove, flag) and a hidden
 * flag. UserIdList, ReplaceAll and IdList are plain values with no parsing here. It also carries a
 * notification type from the shared library enum and free-text notification details.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupUserLinkDto : CommonDataTransferObject, IRecordGroupUserLinkDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int UserId { get; set; }
        public bool CanAssign { get; set; }
        public bool CanRemove { get; set; }
        public bool CanFlag { get; set; }
        public bool IsHidden { get; set; }
        public string UserIdList { get; set; }
        public bool ReplaceAll { get; set; }
        /// <summary>
        /// NotificationType comes from Ixledor.Dramevio.Lib.Common, so this DTO depends on that
        /// library for its type.
        /// </summary>
        public NotificationType NotificationType { get; set; }
        public string NotificationDetails { get; set; }
        public string IdList { get; set; }

        #endregion
    }
}
