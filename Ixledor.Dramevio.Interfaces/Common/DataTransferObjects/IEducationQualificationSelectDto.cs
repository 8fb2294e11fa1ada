using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IEducationQualificationSelectDto : ICommonDataTransferObject, IEducationQualificationDto
    {
}
}
