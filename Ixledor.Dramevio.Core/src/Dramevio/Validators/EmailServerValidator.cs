/*
 * Rejects an email server on Save or Goto unless it has a Name within bounds of 1 and 100, a Host
 * within 1 and 128, a Port, and a RecordType other than EmailServerProtocol.NotDefined.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.EmailServer.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
	using Ixledor.Dramevio.Lib.Common;

	public class EmailServerValidator : BaseDataValidator<IEmailServer>
	{
		public EmailServerValidator(IEmailServerManager manager)
			: base(manager)
		{
			this.Add(new StringLengthValidator("Name", null, ValidationAction.Save | ValidationAction.Goto, 1, 100));
			// With NotEquals, RecordType must differ from NotDefined.
			this.Add(new EqualsValidator(
				"RecordType",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
				EmailServerProtocol.NotDefined));
			this.Add(new StringLengthValidator("Host", null, ValidationAction.Save | ValidationAction.Goto, 1, 128));
			this.Add(new RequiredValidator("Port", null, ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
