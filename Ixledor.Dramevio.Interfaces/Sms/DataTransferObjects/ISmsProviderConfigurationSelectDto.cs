using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsProviderConfigurationSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// SmsProvider is a byte code. Configuration is an opaque string read according to that
        /// provider.
        /// </summary>
        byte SmsProvider { get; set; }
        string Name { get; set; }
        string Configuration { get; set; }
        /// <summary>
        /// Nothing here limits IsDefault to one configuration.
        /// </summary>
        bool IsDefault { get; set; }
}
}
