/*
 * Validates users: a person id is required on update only, a start date on update and delete, and
 * the user name must be 1 to 128 characters.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Validators
{
	public class UserValidator : BaseDataValidator<IUser>
	{
		public UserValidator(IUserManager manager) : base(manager)
		{
			// Unlike the other rules, this one applies to Update alone and sets its final flag to
			// true.
			Add(new RequiredValidator("PersonId", null, ValidationAction.Update, false, true));
			Add(new RequiredValidator("StartDate", null, ValidationAction.Update | ValidationAction.Delete, false, false));
			Add(new StringLengthValidator("UserName", ValidationAction.Update | ValidationAction.Delete, 1, 128, false));
		}
	}
}
