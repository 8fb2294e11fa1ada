using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsMessageRecordLinkDto : ICommonDataTransferObject
    {
            /// <summary>
        /// One recipient of one message, so a bulk message has a link per recipient.
        /// </summary>
        int SmsMessageId { get; set; }
        int RecipientTableId { get; set; }
        int RecipientRecordId { get; set; }
        /// <summary>
        /// SmsState is an int here, while MessageQueueDirection elsewhere is a byte.
        /// </summary>
        int SmsState { get; set; }
        string RecipientFirstName { get; set; }
        string RecipientLastName { get; set; }
        int? CommunicationId { get; set; }
        int? CommunicationLinkId { get; set; }
        string RecipientNumber { get; set; }
}
}
