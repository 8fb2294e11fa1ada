using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupLinkDto : ICommonDataTransferObject
    {
            int DistributionGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
}
}
