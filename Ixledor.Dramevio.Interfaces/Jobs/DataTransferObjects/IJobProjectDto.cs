using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobProjectDto : ICommonDataTransferObject
    {
            int CompanyId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
}
}
