namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.BusinessObjects;

	/// <summary>
	/// Validator for a record's name in another language; the name and its language are required.
	/// </summary>
	public class LanguageNameValidator : BaseDataValidator<IAlternateLanguageName>
	{
		public LanguageNameValidator(IAlternateLanguageNameManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("Name", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("LanguageId", null, ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
