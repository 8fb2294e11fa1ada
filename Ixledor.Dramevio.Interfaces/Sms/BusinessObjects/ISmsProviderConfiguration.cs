using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider;

namespace Ixledor.Dramevio.Interfaces.Sms.BusinessObjects
{
    public interface ISmsProviderConfiguration : ICommonBusinessObject
    {
            SmsProvider SmsProvider { get; set; }
        string Name { get; set; }
        string Configuration { get; set; }
        bool IsDefault { get; set; }
        IDramevioSmsProviderConfigurationData DramevioSmsProviderConfigurationData { get; set; }
}
}
