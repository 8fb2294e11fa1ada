using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordActionLogDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Declared as short here, while most other DTOs use int for TableId.
        /// </summary>
        short TableId { get; set; }
        int RecordId { get; set; }
        byte ActionType { get; set; }
        string Comment { get; set; }
        int? ActionedUserId { get; set; }
        string VerificationComment { get; set; }
        int? VerifiedByUserId { get; set; }
        DateTime? VerifiedDateTime { get; set; }
        int? ActionReasonListItemId { get; set; }
        string RequestedMachineName { get; set; }
        string RecordName { get; set; }
        string RecordDetails { get; set; }
        bool IsActioned { get; set; }
        int? DeletedByUserId { get; set; }
        string DeletedMachineName { get; set; }
        bool IsVerified { get; set; }
        DateTime? DeleteActionedDate { get; set; }
}
}
