using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupLinkSelectDto : ICommonDataTransferObject, IDistributionGroupLinkDto
    {
        string RecordName { get; set; }
        int RecordType { get; set; }
}
}
