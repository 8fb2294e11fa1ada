using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ITableRecordId
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        bool IsPrimary { get; set; }
}
}
