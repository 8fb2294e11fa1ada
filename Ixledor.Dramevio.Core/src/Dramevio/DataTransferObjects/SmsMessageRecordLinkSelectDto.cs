/*
 * Extends a recipient link with the message's direction, text and bulk flag, a recipient count,
 * paging numbers, image details, read state and sender ids.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsMessageRecordLinkSelectDto : SmsMessageRecordLinkDto, ISmsMessageRecordLinkSelectDto
    {
        /// <summary>
        /// MessageQueueDirection, MessageText and IsBulk repeat names from SmsMessageDto but are
        /// declared afresh, since this class derives from SmsMessageRecordLinkDto instead.
        /// </summary>
        public byte MessageQueueDirection { get; set; }

        public string MessageText { get; set; }

        public bool IsBulk { get; set; }

        public int RecipientCount { get; set; }

        /// <summary>
        /// These accessors are written set before get, which has no effect on behaviour in C#.
        /// </summary>
        public int RowNumber { set; get; }

        public int RecordCount { set; get; }

        public string RecipientData { set; get; }

        public System.DateTime? ImageDateTime { set; get; }

        public int? ImageDocumentFileId { set; get; }

        public int? ImageDocumentId { set; get; }

        public int? ImageRecordId { set; get; }

        public int? ImageTableId { set; get; }

        public int? ImagePermissionGroupId { set; get; }

        /// <summary>
        /// HasUnreadMessages is a nullable bool, so unknown differs from false, whereas IsRead is a
        /// plain bool that defaults to false.
        /// </summary>
        public bool? HasUnreadMessages { set; get; }

        public bool IsRead { set; get; }

        public int? SenderTableId { get; set; }

        public int? SenderRecordId { get; set; }

        public bool IsSelectUserRecipient { get; set; }

        public int MyIncomingMessageCount { get; set; }
    }
}
