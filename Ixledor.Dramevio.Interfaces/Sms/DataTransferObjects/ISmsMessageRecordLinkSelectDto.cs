using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsMessageRecordLinkSelectDto : ICommonDataTransferObject, ISmsMessageRecordLinkDto
    {
        /// <summary>
        /// Repeats the message fields on each link row so a list can show them without a join.
        /// RowNumber and RecordCount support paging.
        /// </summary>
        byte MessageQueueDirection { get; set; }
        string MessageText { get; set; }
        bool IsBulk { get; set; }
        int RecipientCount { get; set; }
        int RowNumber { get; set; }
        int RecordCount { get; set; }
        DateTime? ImageDateTime { get; set; }
        int? ImageDocumentFileId { get; set; }
        int? ImageDocumentId { get; set; }
        int? ImageRecordId { get; set; }
        int? ImageTableId { get; set; }
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// HasUnreadMessages is nullable while IsRead is not, so "unknown" can only be expressed
        /// for the former.
        /// </summary>
        bool? HasUnreadMessages { get; set; }
        bool IsRead { get; set; }
        int? SenderTableId { get; set; }
        int? SenderRecordId { get; set; }
        bool IsSelectUserRecipient { get; set; }
        int MyIncomingMessageCount { get; set; }
        /// <summary>
        /// RecipientData is an opaque string; RecipientCount is carried apart from it, not computed
        /// from it.
        /// </summary>
        string RecipientData { get; set; }
}
}
