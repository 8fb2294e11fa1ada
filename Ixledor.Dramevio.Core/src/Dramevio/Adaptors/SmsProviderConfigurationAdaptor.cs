/*
 * Converts SMS provider configuration records between the select DTO, the DTO and the business
 * object. Both inbound methods copy the same four fields and cast the provider code to
 * SmsProvider, and the outbound method writes it back as a byte.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class SmsProviderConfigurationAdaptor : CommonWorkspaceAdaptor<ISmsProviderConfiguration, ISmsProviderConfigurationSelectDto, ISmsProviderConfigurationDto>
    {
        /// <summary>
        /// Same mapping as CreateBusinessObjectFromDto; the two differ only in their source type.
        /// </summary>
        public override ISmsProviderConfiguration CreateBusinessObject(ISmsProviderConfigurationSelectDto item)
        {
            return new SmsProviderConfiguration
                   {
                       SmsProvider = (SmsProvider)item.SmsProvider,
                       Name = item.Name,
                       Configuration = item.Configuration,
                       IsDefault = item.IsDefault
                   };
        }

        public override ISmsProviderConfiguration CreateBusinessObjectFromDto(ISmsProviderConfigurationDto item)
        {
            return new SmsProviderConfiguration
                   {
                       SmsProvider = (SmsProvider)item.SmsProvider,
                       Name = item.Name,
                       Configuration = item.Configuration,
                       IsDefault = item.IsDefault
                   };
        }

        /// <summary>
        /// The provider goes from enum to int to byte. Under default unchecked arithmetic, a value
        /// above 255 keeps only its low eight bits, so 256 is written as 0. Provider codes must
        /// therefore stay within 0–255 to survive a round trip.
        /// </summary>
        public override ISmsProviderConfigurationDto CreateDataTransferObject(ISmsProviderConfiguration item)
        {
            return new SmsProviderConfigurationDto
                   {
                       SmsProvider = (byte)(int)item.SmsProvider,
                       Name = item.Name,
                       Configuration = item.Configuration,
                       IsDefault = item.IsDefault
                   };
        }
    }
}
