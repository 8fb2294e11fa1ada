using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Itris.BusinessObjects.SmsSettingProvider;
using Ixledor.Itris.Interfaces.Common.BusinessObjects.SmsSettingProvider;
using Ixledor.Itris.Interfaces.Sms.BusinessObjects;
using Ixledor.Itris.Lib.Settings;


namespace Ixledor.Itris.BusinessObjects
{
	/// <summary>
	/// Provider settings kept both as raw JSON text and as a parsed object, each updated from the
	/// other.
	/// </summary>
	public class SmsProviderConfiguration : CommonBusinessObject, ISmsProviderConfiguration
	{

		private IItrisSmsProviderConfigurationData _itrisSmsProviderConfigurationData;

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
				// Parsing happens only while no parsed object is cached, so a later JSON string
				// does not replace an object that is already cached.
				_configuration = value;
				if (_itrisSmsProviderConfigurationData == null && !string.IsNullOrEmpty(Configuration))
				{
					_itrisSmsProviderConfigurationData = JsonConvertHelper.Deserialise<ItrisSmsProviderConfigurationData>(_configuration, false);
				}
			}
		}

		public IItrisSmsProviderConfigurationData ItrisSmsProviderConfigurationData
		{
			get
			{
				if (_itrisSmsProviderConfigurationData == null && !string.IsNullOrEmpty(Configuration))
				{
					_itrisSmsProviderConfigurationData = JsonConvertHelper.Deserialise<ItrisSmsProviderConfigurationData>(_configuration, false);
				}
				return _itrisSmsProviderConfigurationData;
			}
			set
			{
				// Assigning the object rewrites the stored JSON so both forms stay in step.
				_itrisSmsProviderConfigurationData = value;
				_configuration = JsonConvertHelper.Serialise(value, false, true, false, null);
			}
		}

		public bool IsDefault { get; set; }
	}
}
