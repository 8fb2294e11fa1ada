/*
 * Logs one action on a record, found by a table key and a record key: the action type, comments,
 * who verified it and when, who actioned it and why, the requesting machine, the record's name and
 * details, and who deleted it, from which machine and when.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using System;
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordActionLogDto : CommonDataTransferObject, IRecordActionLogDto
    {
        /// <summary>
        /// TableId is a short here, unlike the int used for table keys elsewhere in these DTOs, so
        /// a value above 32767 does not fit.
        /// </summary>
        public short TableId { get; set; }

        public int RecordId { get; set; }

        public byte ActionType { get; set; }

        public string Comment { get; set; }

        public string VerificationComment { get; set; }

        public int? VerifiedByUserId { get; set; }

        public DateTime? VerifiedDateTime { get; set; }

        public int? ActionedUserId { get; set; }

        public int? ActionReasonListItemId { get; set; }

        public string RequestedMachineName { get; set; }

        public string RecordName { get; set; }

        public string RecordDetails { get; set; }

        public bool IsVerified { get; set; }

        public bool IsActioned { get; set; }

        public int? DeletedByUserId { get; set; }

        public string DeletedMachineName { get; set; }

        public DateTime? DeleteActionedDate { get; set; }
    }
}
