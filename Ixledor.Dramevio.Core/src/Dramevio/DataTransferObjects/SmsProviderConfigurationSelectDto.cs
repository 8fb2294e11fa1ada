namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsProviderConfigurationSelectDto : SmsProviderConfigurationDto, ISmsProviderConfigurationSelectDto
    {
    }
}
