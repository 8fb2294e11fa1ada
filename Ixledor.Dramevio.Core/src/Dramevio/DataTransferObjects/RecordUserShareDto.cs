/*
 * Shares one record, given by table and record keys, with a user at a byte access level, along
 * with notes, a byte share system type and a share list item key.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class RecordUserShareDto : CommonDataTransferObject, IRecordUserShareDto
    {
        public int TableId { get; set; }

        public int RecordId { get; set; }

        public int UserId { get; set; }

        public byte AccessLevel { get; set; }

        public string Notes { get; set; }

        public byte ShareSystemType { get; set; }

        public int ShareListItemId { get; set; }
    }
}
