using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupLinkSelectDto : ICommonDataTransferObject
    {
            int DistributionGroupId { get; set; }
        int TableId { get; set; }
        int RecordId { get; set; }
        string RecordName { get; set; }
        int RecordType { get; set; }
}
}
