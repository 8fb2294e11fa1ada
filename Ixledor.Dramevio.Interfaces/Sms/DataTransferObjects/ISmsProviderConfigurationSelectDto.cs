using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsProviderConfigurationSelectDto : ICommonDataTransferObject, ISmsProviderConfigurationDto
    {
}
}
