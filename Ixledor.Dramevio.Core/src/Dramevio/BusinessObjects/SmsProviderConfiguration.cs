/*
 * Stores one SMS provider configuration: provider type, name, default flag, and a JSON string that
 * mirrors a typed DramevioSmsProviderConfigurationData object. Setting the typed object serialises
 * it into the string. Reading it deserialises the string on first access and caches the result.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects.SmsSettingProvider;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Settings;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class SmsProviderConfiguration : CommonBusinessObject, ISmsProviderConfiguration
	{

		private IDramevioSmsProviderConfigurationData _dramevioSmsProviderConfigurationData;

		private string _configuration;

		public SmsProvider SmsProvider { get; set; }

		public string Name { get; set; }

		public string Configuration
		{
			get
			{
				return _configuration;
			}
			set
			{
				_configuration = value;
				// Deserialises only when nothing is cached, so assigning new JSON after the typed
				// data is cached leaves the cached object as it was.
				if (_dramevioSmsProviderConfigurationData == null && !string.IsNullOrEmpty(Configuration))
				{
					_dramevioSmsProviderConfigurationData = JsonConvertHelper.Deserialise<DramevioSmsProviderConfigurationData>(_configuration, false);
				}
			}
		}

		public IDramevioSmsProviderConfigurationData DramevioSmsProviderConfigurationData
		{
			get
			{
				// Deserialises on demand from a non-empty string; with a null or empty string and
				// nothing cached, null is returned.
				if (_dramevioSmsProviderConfigurationData == null && !string.IsNullOrEmpty(Configuration))
				{
					_dramevioSmsProviderConfigurationData = JsonConvertHelper.Deserialise<DramevioSmsProviderConfigurationData>(_configuration, false);
				}
				return _dramevioSmsProviderConfigurationData;
			}
			set
			{
				_dramevioSmsProviderConfigurationData = value;
				// Writes the backing field directly, bypassing the Configuration setter, so the
				// cache just assigned is not replaced by a fresh deserialisation.
				_configuration = JsonConvertHelper.Serialise(value, false, true, false, null);
			}
		}

		public bool IsDefault { get; set; }
	}
}
