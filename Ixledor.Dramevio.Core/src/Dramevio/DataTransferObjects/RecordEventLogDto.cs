/*
 * Holds one event logged against a record: TableId and RecordId point to the record, RecordType is
 * a byte code, and Comment holds the text.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Free-text event logged against one record.
    /// </summary>
    public class RecordEventLogDto : CommonDataTransferObject, IRecordEventLogDto
    {
        public int TableId { get; set; }

        public int RecordId { get; set; }

        public byte RecordType { get; set; }

        public string Comment { get; set; }
    }
}
