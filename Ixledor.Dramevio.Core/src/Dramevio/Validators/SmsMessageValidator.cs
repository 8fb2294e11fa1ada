using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the sms message validator
	/// </summary>
	public class SmsMessageValidator : BaseDataValidator<ISmsMessage>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="SmsMessageValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public SmsMessageValidator(ISmsMessageManager manager): base(manager)
		{
			// Every message needs text and a direction; the direction then decides which sender
			// fields are required.
			Add(new RequiredValidator("MessageText"));
			Add(new RequiredValidator("MessageQueueDirection"));
		}
		#endregion

		#region -------------------------------------------------- Protected methods --------------------------------------------------
		/// <summary>
		/// Validates the group.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="validateAllErrors">if set to <c>true</c> [validate all errors].</param>
		/// <param name="isCommit">if set to <c>true</c> [commit].</param>
		/// <returns></returns>
		protected override bool ValidateGroup(ISmsMessage item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			// An inbound message must carry the number it came from.
			if (item.MessageQueueDirection == MessageQueueDirection.Inbound && string.IsNullOrEmpty(item.SenderNumber))
			{
				AddCustomExceptionMessage("SmsMessageSenderNumberRequired", ValidationType.Warning);
				isValid = false;
			}
			// An outbound message needs the provider configuration used to send it, plus the table
			// and record of the sender. All checks run, so several warnings can be reported at
			// once.
			if (item.MessageQueueDirection == MessageQueueDirection.Outbound && item.SmsProviderConfigurationId == null)
			{
				AddCustomExceptionMessage("SmsMessageProviderConfigurationIdRequired", ValidationType.Warning);
				isValid = false;
			}
			if (item.MessageQueueDirection == MessageQueueDirection.Outbound && (item.SenderTableId == null || item.SenderRecordId == null))
			{
				AddCustomExceptionMessage("SmsMessageSenderForOutboundRequired", ValidationType.Warning);
				isValid = false;
			}
			return isValid;
		}
		#endregion
	}
}
