/*
 * Internal contract of four read-write int properties, visible only inside this assembly.
 */
namespace Ixledor.Dramevio.Helpers
{
    internal interface IRecordCount
    {
        int SourceTableId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        int Records { get; set; }

    }
}
