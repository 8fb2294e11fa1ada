/*
 * Validates email server credentials in two stages. The constructor registers field rules: a
 * required server id, plus length bounds on the display name, address, user name and password. The
 * ValidateGroup override then checks the whole item: the address format, that an address is
 * present unless the credential is the default, and, through the manager, that no other credential
 * uses the same address on the same server.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
	using Ixledor.Common.Lib.Extensions;

	public class EmailServerCredentialValidator : BaseDataValidator<IEmailServerCredential>
	{
		public EmailServerCredentialValidator(IEmailServerCredentialManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("EmailServerId", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new StringLengthValidator("DisplayName", null, ValidationAction.Save | ValidationAction.Goto, 1, 50));
			this.Add(new StringLengthValidator("EmailAddress", null, ValidationAction.Save | ValidationAction.Goto, 5, 128));
			this.Add(new StringLengthValidator("UserName", null, ValidationAction.Save | ValidationAction.Goto, 1, 50));
			this.Add(new StringLengthValidator("Password", null, ValidationAction.Save | ValidationAction.Goto, 1, 200));
		}

		/// <summary>
		/// No check returns early, so every failing check adds its message under EmailAddress
		/// before the combined result is returned.
		/// </summary>
		protected override bool ValidateGroup(IEmailServerCredential item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool result = true;

			if (!item.EmailAddress.IsEmail())
			{
				this.AddCustomExceptionMessage("EmailAddress", ValidationType.Required);
				result = false;
			}

			if (string.IsNullOrEmpty(item.EmailAddress) && !item.IsDefault)
			{
				this.AddCustomExceptionMessage("EmailAddress", ValidationType.Required);
				result = false;
			}

			// A match with the same Id is the item itself being saved again, so only a different
			// Id counts as a clash.
			IEmailServerCredential existingItem =
					(this.Manager as IEmailServerCredentialManager).ItemByEmailAddressAndServerId(item.EmailAddress, item.EmailServerId);
			if (existingItem != null && existingItem.Id != item.Id)
			{
				this.AddCustomExceptionMessage("EmailAddress", ValidationType.Required);
				result = false;
			}

			return result;
		}

	}
}
