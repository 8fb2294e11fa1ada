using System;
using System.Collections.Generic;
using System.Linq;

using Ixledor.Common.Lib.Enums.Email;
using Ixledor.Integrations.Microsoft.Outlook.Enums;
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

#region Using Directives


#endregion

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
	/// <summary>
	///   A helper class to communicate with Outlook application
	/// </summary>
	public static class OutlookConverter
	{
		#region Public Methods and Operators

		/// <summary>
		///   Converts outlook appointment item to dramevio appointment.
		/// </summary>
		/// <param name="source"> The <see cref="IAppointmentItem" /> .</param>
		/// <returns> The <see cref="IOutlookAppointment" /> . </returns>
		public static IOutlookAppointment ConvertToDramevioAppointment(IAppointmentItem source)
		{
			// Keeps a reference to the source item, so the result stays tied to the live
			// appointment rather than being a detached copy.
			return new OutlookAppointment
			{
					EntryId = source.EntryId,
					StartDateTime = source.Start,
					EndDateTime = source.End,
					Location = source.Location,
					Notes = source.Body,
					IsAllDayEvent = source.AllDayEvent,
					Subject = source.Subject,
					AppointmentItem = source,
					Recipients = ConvertToDramevioRecipient(source.Recipients)
			};
		}

		/// <summary>
		///   Converts outlook email item to dramevio email message.
		/// </summary>
		/// <param name="outlookMailItem"> The outlook mail item. </param>
		/// <param name="includeMailItem"> Specifies whether the outlook item is to be included in the result. </param>
		/// <returns> The <see cref="IOutlookMailMessage" /> . </returns>
		public static IOutlookMailMessage ConvertToDramevioMailItem(IMailItem outlookMailItem, bool includeMailItem = false)
		{
			// Subject is read here and split again below, so a null subject would throw before the
			// sender is resolved.
			var outlookMessage = new OutlookMailMessage { Subject = outlookMailItem.Subject };

			// Index records the item's position in the Attachments collection, so it can be looked
			// up again later.
			for (int i = 0; i < outlookMailItem.Attachments.Count; i++)
			{
				IAttachment attachment = outlookMailItem.Attachments[i];
				outlookMessage.Attachments.Add(new OutlookAttachment
				{
						ContentId = attachment.ContentId, 
						FileName = attachment.FileName, 
						Index = i, 
						IsEmbeddedContent = outlookMailItem.IsEmbeddedContent(attachment.ContentId)
				});
			}

			// Only HTML maps to Html; every other format, rich text included, is reported as Text.
			outlookMessage.BodyFormat = outlookMailItem.BodyFormat == OlBodyFormat.OlFormatHtml
					                            ? EmailBodyFormat.Html
					                            : EmailBodyFormat.Text;
			outlookMessage.BodyPlainText = outlookMailItem.Body;
			outlookMessage.CreatedDateTime = outlookMailItem.CreationTime;
			outlookMessage.EntryId = outlookMailItem.EntryId;
			outlookMessage.HtmlBody = outlookMailItem.HtmlBody;
			outlookMessage.IsForwarded = outlookMailItem.IsForwarded;
			outlookMessage.IsReplied = outlookMailItem.IsReplied;
			outlookMessage.IsUnread = outlookMailItem.IsUnread;
			outlookMessage.Priority = outlookMailItem.Priority;
			outlookMessage.ReceivedDateTime = outlookMailItem.ReceivedTime;
			outlookMessage.RecipientNamesBcc = outlookMailItem.RecipientNamesBcc;
			outlookMessage.RecipientNamesCc = outlookMailItem.RecipientNamesCc;
			outlookMessage.RecipientNamesTo = outlookMailItem.RecipientNamesTo;
			outlookMessage.Recipients = ConvertToDramevioRecipient(outlookMailItem.Recipients);

			var splittedSenderName = outlookMailItem.Subject.Split('|');

			// Exactly one '|' is needed and the second part must contain '@'; any other subject
			// falls back to the item's own sender fields.
			if (splittedSenderName.Length == 2 && splittedSenderName[1].Contains('@'))
			{
				outlookMessage.SenderName = splittedSenderName[0].Trim();
				outlookMessage.SenderEmailAddress = splittedSenderName[1].Trim();
			}
			else
			{
				outlookMessage.SenderName = outlookMailItem.SenderName;
				outlookMessage.SenderEmailAddress = outlookMailItem.SenderEmailAddress;
			}

			outlookMessage.SentOn = outlookMailItem.SentOn;

			// Every property must be read before this branch, because when the item is not kept it
			// is disposed and must not be touched again.
			if (includeMailItem)
			{
				outlookMessage.OutlookMailItem = outlookMailItem;
			}
			else
			{
				outlookMailItem.Dispose();
			}

			return outlookMessage;
		}

		/// <summary>
		///   Converts outlook recipients to dramevio recipients.
		/// </summary>
		/// <param name="recipients"> The recipients </param>
		/// <returns> The list of <see cref="IOutlookRecipient" /> . </returns>
		public static IList<IOutlookRecipient> ConvertToDramevioRecipient(IRecipients recipients)
		{
			var result = new List<IOutlookRecipient>();

			// Recipients without an address are dropped, so the result can be shorter than the
			// source collection.
			foreach (IRecipient recipient in recipients)
			{
				if (!string.IsNullOrEmpty(recipient.Address))
				{
					result.Add(new OutlookRecipient(recipient.DisplayName, recipient.Address, (EmailRecipientType)recipient.MailItemType));
				}
			}
			return result;
		}

		/// <summary>
		///   Converts dramevio appointment to outlook appointment item.
		/// </summary>
		/// <param name="source"> The <see cref="IAppointmentItem" /> . </param>
		/// <param name="target"> The <see cref="IOutlookAppointment" /> . </param>
		/// <returns> The <see cref="bool" /> . </returns>
		public static bool ConvertToOutlookAppointment(IAppointmentItem source, IOutlookAppointment target)
		{
			// Despite the names, data flows from target into source: the Outlook item is
			// overwritten with the converted appointment's values.
			source.Start = target.StartDateTime;
			source.End = target.EndDateTime;
			source.Location = target.Location;
			source.Body = target.Notes;
			source.AllDayEvent = target.IsAllDayEvent;
			source.Subject = target.Subject;
			target.AppointmentItem = source;

			// Recipients are appended, not replaced, so calling this twice on the same item adds
			// them twice. Entries with an empty address are skipped.
			foreach (IOutlookRecipient recipient in target.Recipients ?? Enumerable.Empty<IOutlookRecipient>())
			{
				if (!string.IsNullOrEmpty(recipient.EmailAddress))
				{
					source.Recipients.Add(recipient.DisplayName, recipient.EmailAddress);
				}
			}

			return true;
		}



		/// <summary>
		///   Converts dramevio email message to outlook mail item.
		/// </summary>
		/// <param name="message"> The <see cref="IOutlookMailMessage" />. </param>
		/// <param name="oMessage"> The <see cref="IMailItem" />. </param>
		/// <returns> The <see cref="bool" />. </returns>
		public static bool ConvertToOutlookMailItem(IOutlookMailMessage message, IMailItem oMessage)
		{
			// Attachments are added by value from FilePath, so each file must exist on disk when
			// this runs.
			foreach (var attachment in message.Attachments)
			{
				oMessage.Attachments.Add(attachment.FilePath, OlAttachmentType.OlByValue, displayName: attachment.FileName);
			}

			oMessage.Subject = message.Subject;

			var recipients = oMessage.Recipients;

			foreach (var recipient in message.Recipients)
			{
				// Each recipient is resolved as soon as it is added. Unlike the appointment path,
				// empty addresses are not filtered out.
				recipients.Add(recipient.DisplayName, recipient.EmailAddress).Resolve();
			}

			// The Word editor selection is collapsed to the start, extended to the end of the
			// story and copied, so the whole existing body goes to the clipboard before the item
			// is shown.
			dynamic docEditing = oMessage.GetInspector.WordEditor;
			var selection = docEditing.Windows(1).Selection();
			selection.Collapse(1); // wdCollapseStart
			selection.MoveEnd(6, 1); // wdStory
			selection.Copy();
			oMessage.Display(false);

			// The new HTML is put before the body Outlook already holds, such as a signature added
			// on display, which is why Display runs first.
			if (message.HtmlBody != null)
			{
				oMessage.HtmlBody = message.HtmlBody + oMessage.HtmlBody;
			}

			return true;
		}

		/// <summary>
		///   Converts an email body format to the Outlook body format.
		/// </summary>
		/// <param name="emailBodyFormat"> The email body format. </param>
		/// <returns> The <see cref="OlBodyFormat" /> . </returns>
		public static OlBodyFormat ToBodyFormat(
				EmailBodyFormat emailBodyFormat)
		{
			switch (emailBodyFormat)
			{
				case EmailBodyFormat.Text:
					return OlBodyFormat.OlFormatPlain;
				case EmailBodyFormat.Html:
					return OlBodyFormat.OlFormatHtml;
				default:
					// Any value other than Text or Html throws rather than falling back to a
					// default.
					throw new ArgumentOutOfRangeException("emailBodyFormat");
			}
		}

		/// <summary>
		///   Converts an email recipient type to the Outlook recipient type.
		/// </summary>
		/// <param name="emailRecipientType"> The email recipient type. </param>
		/// <returns> The <see cref="OlMailRecipientType" /> . </returns>
		public static OlMailRecipientType ToMailRecipientType(
				EmailRecipientType emailRecipientType)
		{
			switch (emailRecipientType)
			{
				case EmailRecipientType.To:
					return OlMailRecipientType.OlTo;
				case EmailRecipientType.Cc:
					return OlMailRecipientType.OlCc;
				case EmailRecipientType.Bcc:
					return OlMailRecipientType.OlBcc;
				default:
					// Only To, Cc and Bcc are mapped; any other value throws.
					throw new ArgumentOutOfRangeException("emailRecipientType");
			}
		}



		/// <summary>
		///   Converts a folder to the matching Outlook default folder
		/// </summary>
		/// <param name="folder"> The folder. </param>
		/// <returns>
		///   The <see cref="OlDefaultFolders" />.
		/// </returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Folder is out of range
		/// </exception>
		public static OlDefaultFolders ToOulookFolder(OutlookFolder folder)
		{
			switch (folder)
			{
				case OutlookFolder.Inbox:
					return OlDefaultFolders.OlFolderInbox;
				case OutlookFolder.Outbox:
					return OlDefaultFolders.OlFolderOutbox;
				case OutlookFolder.Junk:
					return OlDefaultFolders.OlFolderJunk;
				case OutlookFolder.SentMail:
					return OlDefaultFolders.OlFolderSentMail;
				default:
					// Only these four folders are supported; every other value, including other
					// default folders, throws.
					throw new ArgumentOutOfRangeException("folder");
			}
		}

		#endregion
	}
}
