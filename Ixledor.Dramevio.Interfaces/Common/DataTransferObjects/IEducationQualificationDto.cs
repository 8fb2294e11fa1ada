using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IEducationQualificationDto : ICommonDataTransferObject
    {
            string Name { get; set; }
}
}
