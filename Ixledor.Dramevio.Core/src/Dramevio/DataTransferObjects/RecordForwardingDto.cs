/*
 * Links a source record to a forwarded record, each given by table and record keys, with an
 * optional status list item, a byte tier level and notes.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordForwardingDto : CommonDataTransferObject, IRecordForwardingDto
    {
        public int SourceTableId { get; set; }

        public int SourceRecordId { get; set; }

        public int ForwardedTableId { get; set; }

        public int ForwardedRecordId { get; set; }

        public int? StatusListItemId { get; set; }

        public byte TierLevel { get; set; }

        public string Notes { get; set; }
    }
}
