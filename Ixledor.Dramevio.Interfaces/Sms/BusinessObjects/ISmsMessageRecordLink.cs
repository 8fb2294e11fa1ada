using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessObjects
{
    public interface ISmsMessageRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            DramevioTableId RecipientTableId { get; set; }
        string RecipientNumber { get; set; }
        string RecipientFirstName { get; set; }
        string RecipientLastName { get; set; }
        int? CommunicationId { get; set; }
        int SmsMessageId { get; set; }
        int RecipientRecordId { get; set; }
        SmsState SmsState { get; set; }
        int? CommunicationLinkId { get; set; }
        /// <summary>
        /// Falls back to CompanyName when the name helper gives null.
        /// </summary>
        string RecipientFullName { get; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        string CompanyName { get; set; }
}
}
