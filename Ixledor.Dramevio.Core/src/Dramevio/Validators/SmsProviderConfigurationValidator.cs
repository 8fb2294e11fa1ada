using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the sms message provider configuration validator
	/// </summary>
	public class SmsProviderConfigurationValidator: BaseDataValidator<ISmsProviderConfiguration>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="SmsProviderConfigurationValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public SmsProviderConfigurationValidator(ISmsProviderConfigurationManager manager): base(manager)
		{
			// A provider setup needs a provider, a name and its configuration.
			Add(new RequiredValidator("SmsProvider"));
			Add(new RequiredValidator("Name"));
			Add(new RequiredValidator("Configuration"));
		}
		#endregion
	}
}
