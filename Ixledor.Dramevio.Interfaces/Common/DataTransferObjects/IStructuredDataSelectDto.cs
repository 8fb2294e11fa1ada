using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IStructuredDataSelectDto : ICommonDataTransferObject, IStructuredDataDto
    {
}
}
