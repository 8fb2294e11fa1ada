/*
 * Names one SMS provider configuration: a byte provider code, a display name, a configuration
 * string and a default flag.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

    public partial class SmsProviderConfigurationDto : CommonDataTransferObject, ISmsProviderConfigurationDto
    {
        public byte SmsProvider { get; set; }

        public string Name { get; set; }

        public string Configuration { get; set; }

        /// <summary>
        /// Nothing in this class stops more than one configuration from having IsDefault set.
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
