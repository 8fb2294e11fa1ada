using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IUserFeatureAccessLogDao : IBaseDataAccessObject<IUserFeatureAccessLogDto>
    {
    }
}
