/*
 * Binds feature suggestions to their manager and registers no rules, so any checks come from
 * BaseDataValidator alone.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Dramevio.Interfaces.Accounting.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.Accounting.BusinessObjects;

	public class FeatureSuggestionValidator : BaseDataValidator<IFeatureSuggestion>
	{
		public FeatureSuggestionValidator(IFeatureSuggestionManager manager)
			: base(manager)
		{
		}
	}
}
