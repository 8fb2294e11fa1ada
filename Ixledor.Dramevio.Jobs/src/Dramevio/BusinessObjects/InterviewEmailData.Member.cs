/*
 * Checks before an interview email goes out whether the chosen audience has usable addresses, and
 * builds a text list of the recipients that lack one. Person, the contact counts and
 * GetInvalidRecipientContacts come from BaseEmailRecipientData. GetEmailSendConfirmation reads
 * them for the chosen send option, appends lines through AssignInvalidRecipient, and returns the
 * first blocking result or Good.
 */
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;


namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// A class containing information about a list of recipients in relation to interview emailing sending
	/// </summary>
	public class InterviewEmailData : BaseEmailRecipientData, IInterviewEmailData
	{
		#region PUBLIC - PROPERTIES

		/// <summary>
		/// Gets or sets the interview.
		/// </summary>
		/// <value>
		/// The interview.
		/// </value>
		public IInterview Interview
		{
			get;
			set;
		}

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// Gets the email send confirmation.
		/// </summary>
		/// <param name="sendOptionCommand">The send option command.</param>
		/// <param name="invalidRecipients">The invalid recipients.</param>
		/// <param name="noEmailAddressText">The no e-mail address text.</param>
		/// <param name="invalidEmailAddressText">The invalid e-mail address text.</param>
		public InterviewEmailSendResult GetEmailSendConfirmation ( DramevioApplicationCommand sendOptionCommand , ref string invalidRecipients , string noEmailAddressText , string invalidEmailAddressText )
		{
			// Any command other than the three cases below skips every check and returns Good.
			switch ( sendOptionCommand )
			{
				case DramevioApplicationCommand.EmailInterviewPersonOnly:
					// The person is listed first either way. An address that is present but fails
					// validation gives InvalidPersonEmailAddress, and a missing one gives
					// NoValidPersonEmailAddress.
					if ( !CommonValidationHelper.IsEmailAddress ( Person.DefaultEmail ) )
					{
						AssignInvalidRecipient ( ref invalidRecipients , Person.Name , Person.DefaultEmail , noEmailAddressText , invalidEmailAddressText );

						if ( !string.IsNullOrEmpty ( Person.DefaultEmail ) )
						{
							return InterviewEmailSendResult.InvalidPersonEmailAddress;
						}

						return InterviewEmailSendResult.NoValidPersonEmailAddress;
					}
					break;
				case DramevioApplicationCommand.EmailInterviewContactOnly:
					// At least one contact must be selected. Invalid contacts are listed, but the
					// result is NoValidAddresses only when no contact is valid, so a mix of valid
					// and invalid contacts still returns Good.
					if ( RecipientContactCount == 0 )
					{
						return InterviewEmailSendResult.ContactSelectionRequired;
					}

					if ( InvalidContactRecipientCount > 0 )
					{
						foreach ( var invalidRecipientContact in GetInvalidRecipientContacts ())
						{
                            AssignInvalidRecipient ( ref invalidRecipients , invalidRecipientContact.Name , invalidRecipientContact.DefaultEmail , noEmailAddressText , invalidEmailAddressText );
                        }

						if ( ValidContactRecipientCount == 0 )
						{
							return InterviewEmailSendResult.NoValidAddresses;
						}
					}
					break;
				case DramevioApplicationCommand.EmailInterviewBoth:
					// Every invalid person or contact is listed. The send is blocked only when
					// neither the person nor any contact has a valid address.
					if ( !CommonValidationHelper.IsEmailAddress ( Person.DefaultEmail ) )
					{
						AssignInvalidRecipient ( ref invalidRecipients , Person.Name , Person.DefaultEmail , noEmailAddressText , invalidEmailAddressText );
                    }

					if ( InvalidContactRecipientCount > 0 )
					{
						foreach ( var invalidRecipientContact in GetInvalidRecipientContacts () )
						{
							AssignInvalidRecipient ( ref invalidRecipients , invalidRecipientContact.Name , invalidRecipientContact.DefaultEmail , noEmailAddressText , invalidEmailAddressText );
						}
					}

					if ( ValidContactRecipientCount == 0 && !CommonValidationHelper.IsEmailAddress ( Person.DefaultEmail ) )
					{
						return InterviewEmailSendResult.NoValidAddresses;
					}
					break;
			}

			return InterviewEmailSendResult.Good;
		}

		#endregion

		#region PRIVATE METHODS

		private void AssignInvalidRecipient ( ref string recipients , string recipientsName , string emailAddress , string noEmailAddressText , string invalidEmailAddressText )
		{
			// Appends "name : text", starting with "\r\n" when earlier text exists. The text is
			// noEmailAddressText for an empty address and invalidEmailAddressText otherwise,
			// passed through ArL.Language. For example, an empty list plus a person with no
			// address gives a single line with no leading break.
			if ( recipients == null )
			{
				recipients = "";
			}

			if ( !string.IsNullOrEmpty ( recipients ) )
			{
				recipients = recipients + "\r\n";
			}

			recipients = recipients + string.Format ( "{0} : {1}" , recipientsName , ArL.Language ( string.IsNullOrEmpty ( emailAddress ) ? noEmailAddressText : invalidEmailAddressText ) );
		}
		#endregion
	}
}
