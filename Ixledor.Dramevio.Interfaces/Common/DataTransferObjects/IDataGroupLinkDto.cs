using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDataGroupLinkDto : ICommonDataTransferObject
    {
            int DataGroupId { get; set; }
        int RecordId { get; set; }
        int TableId { get; set; }
}
}
