using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordEventLogSelectDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        byte RecordType { get; set; }
        string Comment { get; set; }
}
}
