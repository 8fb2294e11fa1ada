using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IRecordUserShareDto : ICommonDataTransferObject
    {
            int TableId { get; set; }
        int RecordId { get; set; }
        int UserId { get; set; }
        byte AccessLevel { get; set; }
        string Notes { get; set; }
        byte ShareSystemType { get; set; }
        int ShareListItemId { get; set; }
}
}
