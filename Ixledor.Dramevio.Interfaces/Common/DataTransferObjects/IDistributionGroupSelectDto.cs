using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDistributionGroupSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string Description { get; set; }
        byte RecordType { get; set; }
        int Count { get; set; }
}
}
