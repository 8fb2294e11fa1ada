using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessLogic
{
    public interface ISmsMessageSuperManager
    {
        IDramevioSmsProviderConfigurationData ProviderConfig { get; }
    }
}
