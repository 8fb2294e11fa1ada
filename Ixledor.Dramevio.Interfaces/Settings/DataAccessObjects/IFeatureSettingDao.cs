using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.DataAccessObjects
{
    public interface IFeatureSettingDao : IBaseDataAccessObject<IFeatureSettingDto>
    {
    }
}
