/*
 * Binds feature settings to their manager without adding any rules, so any checks come from
 * BaseDataValidator alone.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;

	public class FeatureSettingValidator : BaseDataValidator<IFeatureSetting>
	{
		public FeatureSettingValidator(IFeatureSettingManager manager)
			: base(manager)
		{
		}
	}
}
