/*
 * Pairs a table key with a record count; unlike most of these DTOs, it has no
 * CommonDataTransferObject base.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public class RecordDeleteRequestCountByTableIdDto : IRecordDeleteRequestCountByTableIdDto
    {
        public int TableId { get; set; }

        public int RecordCount { get; set; }
    }
}
