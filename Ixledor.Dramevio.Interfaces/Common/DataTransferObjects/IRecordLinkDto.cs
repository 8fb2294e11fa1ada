using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordLinkDto : ICommonDataTransferObject
    {
            byte RecordType { get; set; }
        int LinkedTableId { get; set; }
        int LinkedRecordId { get; set; }
        int TargetTableId { get; set; }
        int TargetRecordId { get; set; }
        string Notes { get; set; }
        bool IsPrimary { get; set; }
}
}
