using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        byte RecordType { get; set; }
}
}
