/*
 * Holds login names to length bounds of 2 and 128 for AliasName, Login and Password on Save and
 * Goto, using the overload without a message argument.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
	public class LoginNameValidator : BaseDataValidator<ILoginName>
	{
		public LoginNameValidator(ILoginNameManager manager)
			: base(manager)
		{
			this.Add(new StringLengthValidator(
				"AliasName",
				ValidationAction.Save | ValidationAction.Goto,
				2,
				128));

			this.Add(new StringLengthValidator(
				"Login",
				ValidationAction.Save | ValidationAction.Goto,
				2,
				128));

			// The trailing true is an extra option that only the Password rule sets.
			this.Add(new StringLengthValidator(
				"Password",
				ValidationAction.Save | ValidationAction.Goto,
				2,
				128,
				true));
		}
	}
}
