using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Sms.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Validators
{
	/// <summary>
	/// Represent the sms message record link validator
	/// </summary>
	public class SmsMessageRecordLinkValidator : BaseDataValidator<ISmsMessageRecordLink>
	{
		#region -------------------------------------------------- Constructors --------------------------------------------------
		/// <summary>
		/// Initializes a new instance of the <see cref="SmsMessageRecordLinkValidator" /> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public SmsMessageRecordLinkValidator(ISmsMessageRecordLinkManager manager): base(manager)
		{
			// The link must name the message, the recipient table and record, and a state.
			Add(new RequiredValidator("SmsMessageId"));
			Add(new RequiredValidator("RecipientTableId"));
			Add(new RequiredValidator("RecipientRecordId"));
			Add(new RequiredValidator("State"));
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
		protected override bool ValidateGroup(ISmsMessageRecordLink item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
		{
			bool isValid = true;

			// Recipients outside SystemAdmin need a number, first name, last name and
			// communication id. Every check runs, so all the missing fields are reported together.
			if (item.RecipientTableId != DramevioTableId.SystemAdmin && string.IsNullOrEmpty(item.RecipientNumber))
			{
				AddCustomExceptionMessage("SmsMessageRecordLinkRecipientNumberRequired", ValidationType.Warning);
				isValid = false;
			}
			if (item.RecipientTableId != DramevioTableId.SystemAdmin && string.IsNullOrEmpty(item.RecipientFirstName))
			{
				AddCustomExceptionMessage("SmsMessageRecordLinkRecipientFirstNameRequired", ValidationType.Warning);
				isValid = false;
			}
			if (item.RecipientTableId != DramevioTableId.SystemAdmin && string.IsNullOrEmpty(item.RecipientLastName))
			{
				AddCustomExceptionMessage("SmsMessageRecordLinkRecipientLastNameRequired", ValidationType.Warning);
				isValid = false;
			}
			if (item.RecipientTableId != DramevioTableId.SystemAdmin && item.CommunicationId == null)
			{
				AddCustomExceptionMessage("SmsMessageRecordLinkCommunicationIdRequired", ValidationType.Warning );
				isValid = false;
			}
		return isValid;
		}
		#endregion
	}
}
