using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects
{
    public interface IRecordGroupLinkDto : ICommonDataTransferObject
    {
            int RecordGroupId { get; set; }
        int RecordId { get; set; }
        int TableId { get; set; }
}
}
