/*
 * Binds marketing preferences to a generic business object manager and registers no rules, so any
 * checks come from BaseDataValidator alone.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Interfaces.Managers;
	using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

	public class MarketingPreferenceValidator : BaseDataValidator<IMarketingPreference>
	{
		public MarketingPreferenceValidator(IBaseBusinessObjectManager<IMarketingPreference> manager)
			: base(manager)
		{
		}
	}
}
