using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IUserFeatureAccessLogSelectDto : ICommonDataTransferObject, IUserFeatureAccessLogDto
    {
}
}
