/*
 * Links a linked record to a target record, each given by table and record keys, with a byte
 * record type, notes and a primary flag.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordLinkDto : CommonDataTransferObject, IRecordLinkDto
    {
        public byte RecordType { get; set; }

        public int LinkedTableId { get; set; }

        public int LinkedRecordId { get; set; }

        public int TargetTableId { get; set; }

        public int TargetRecordId { get; set; }

        public string Notes { get; set; }

        public bool IsPrimary { get; set; }
    }
}
