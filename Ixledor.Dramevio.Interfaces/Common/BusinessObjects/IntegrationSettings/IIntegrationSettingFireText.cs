using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IntegrationSettings
{
    public interface IIntegrationSettingFireText : IBasePropertyChangedObject
    {
    }
}
