#region Using Directives

using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;

#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
	/// <summary>
	///   Represents an Outlook email message recipient.
	/// </summary>
	public class OutlookRecipient : IOutlookRecipient
	{
		#region Constructors and Destructors

		/// <summary>
		///   Initializes a new instance of the <see cref="OutlookRecipient" /> class.
		/// </summary>
		/// <param name="displayName"> The display name of the recipient. </param>
		/// <param name="emailAddress"> The recipient's email address. </param>
		/// <param name="mailRecipientType"> The mail recipient type. </param>
		public OutlookRecipient(string displayName, string emailAddress,
		                        EmailRecipientType mailRecipientType = EmailRecipientType.To)
				: this(emailAddress, mailRecipientType)
		{
			// Chains to the address-only constructor first, then adds the display name.
			this.DisplayName = displayName;
		}

		/// <summary>
		///   Initializes a new instance of the <see cref="OutlookRecipient" /> class.
		/// </summary>
		/// <param name="emailAddress"> The recipient's email address. </param>
		/// <param name="mailRecipientType"> The mail recipient type. </param>
		public OutlookRecipient(string emailAddress, EmailRecipientType mailRecipientType = EmailRecipientType.To)
		{
			// The address is stored as given, with no trimming or validation, and cannot be
			// changed after construction.
			this.EmailAddress = emailAddress;
			this.MailRecipientType = mailRecipientType;
		}

		#endregion

		#region Public Properties

		/// <summary>
		///   Gets the recipient's email address.
		/// </summary>
		/// <value> The email address. </value>
		public string EmailAddress { get; private set; }

		/// <summary>
		/// Gets the display name.
		/// </summary>
		/// <value>The display name.</value>
		public string DisplayName { get; private set; }

		/// <summary>
		/// Gets the mail recipient type.
		/// </summary>
		/// <value>The type of the mail recipient.</value>
		public EmailRecipientType MailRecipientType { get; private set; }

		#endregion
	}
}
