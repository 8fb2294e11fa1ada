namespace Ixledor.Itris.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Itris.Interfaces.Settings.BusinessLogic;
	using Ixledor.Itris.Interfaces.Settings.BusinessObjects;

	/// <summary>
	/// Validator for feature settings; it only uses the base validation, with no field rules.
	/// </summary>
	public class FeatureSettingValidator : BaseDataValidator<IFeatureSetting>
	{
		public FeatureSettingValidator(IFeatureSettingManager manager)
			: base(manager)
		{
		}
	}
}
