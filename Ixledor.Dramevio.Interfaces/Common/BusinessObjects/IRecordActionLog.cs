using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IRecordActionLog : ICommonBusinessObject
    {
            int? ActionedUserId { get; set; }
        DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        RecordActionLogType ActionType { get; set; }
        string Comment { get; set; }
        string VerificationComment { get; set; }
        int? VerifiedByUserId { get; set; }
        DateTime? VerifiedDateTime { get; set; }
        /// <summary>
        /// Kept as flags alongside the user ids and dates, and not worked out from them.
        /// </summary>
        bool IsVerified { get; set; }
        int? ActionReasonListItemId { get; set; }
        string RequestedMachineName { get; set; }
        string RecordName { get; set; }
        string RecordDetails { get; set; }
        bool IsActioned { get; set; }
        int? DeletedByUserId { get; set; }
        string DeletedMachineName { get; set; }
        DateTime? DeleteActionedDate { get; set; }
}
}
