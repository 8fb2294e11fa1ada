/*
 * Holds a request to delete one record, given by table and record keys: the requesting user and
 * machine, an optional reason, the record's name, details and a comment, and whether it was
 * deleted, by whom and from which machine.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordDeleteRequestDto : CommonDataTransferObject, IRecordDeleteRequestDto
    {
        public int UserId { get; set; }

        public int? DeleteReasonListItemId { get; set; }

        public string RequestedMachineName { get; set; }

        public int TableId { get; set; }

        public int RecordId { get; set; }

        public string RecordName { get; set; }

        public string RecordDetails { get; set; }

        public string Comment { get; set; }

        public bool IsDeleted { get; set; }

        public int? DeletedByUserId { get; set; }

        public string DeletedMachineName { get; set; }
    }
}
