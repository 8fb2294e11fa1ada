namespace Ixledor.Itris.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Itris.Interfaces.Accounting.BusinessLogic;
	using Ixledor.Itris.Interfaces.Accounting.BusinessObjects;

	/// <summary>
	/// Validator for feature suggestions; it only uses the base validation, with no field rules.
	/// </summary>
	public class FeatureSuggestionValidator : BaseDataValidator<IFeatureSuggestion>
	{
		public FeatureSuggestionValidator(IFeatureSuggestionManager manager)
			: base(manager)
		{
		}
	}
}
