using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Sms.DataAccessObjects
{
    public interface ISmsProviderConfigurationDao : IBaseDataAccessObject<ISmsProviderConfigurationDto>
    {
    }
}
