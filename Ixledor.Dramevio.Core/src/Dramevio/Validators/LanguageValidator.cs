/*
 * Requires every language to have a Name and a LanguageType when Save or Goto is validated; no
 * whole-item checks are added beyond these two field rules.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.BusinessObjects;

	public class LanguageValidator : BaseDataValidator<ILanguage>
	{
		public LanguageValidator(ILanguageManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("Name", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("LanguageType", null, ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
