using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupSelectDto : ICommonDataTransferObject, IDistributionGroupDto
    {
        int Count { get; set; }
}
}
