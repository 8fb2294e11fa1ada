/*
 * Represents one SMS conversation: the recipient number, last message, unread count and the
 * records linked to that number. AddLinkedRecord fills the linked list and skips duplicates.
 * RecipientPosition is a 1-based cursor over that list, moved with wrap-around by GetNextRecipient
 * and GetPriorRecipient and read by GetCurrentRecipient. The international and national forms of
 * the number are parsed on first read, using the user's default country resolved through the IoC
 * container, and then cached.
 */
using System.Collections.Generic;

using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Country.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class SmsConversation : ISmsConversation
	{
		public int? LatestSmsMessageRecordLinkId { get; set; }

		public string RecipientNumber { get; set; }

		public MessageQueueDirection MessageQueueDirection { get; set; }

		public string LastMessageText { get; set; }

		public bool IsBulkMessage { get; set; }

		/// <summary>
		/// Zero when LinkedRecords is null; LinkedCount returns the same value.
		/// </summary>
		public int LinkedRecordCount { get { return LinkedRecords != null ? LinkedRecords.Count : 0; } }

		public bool CanToggleIsRead { get; set; }

		public int TotalRecordCount { get; set; }

		public int RowNumber { get; set; }

		public List<ISmsMessageRecordLink> LinkedRecords { get; set; }

		public DramevioTableId? SenderTableId { get; set; }

		public int? SenderRecordId { get; set; }

		public int LinkedCount { get { return LinkedRecords != null ? LinkedRecords.Count : 0; } }

		/// <summary>
		/// FirstRecipient and FirstLinkedRecord both return the first linked record, or null when
		/// the list is null or empty.
		/// </summary>
		public ISmsMessageRecordLink FirstRecipient { get { return LinkedRecords != null && LinkedRecords.Count >= 1 ? LinkedRecords[0] : null; } }

		public ISmsMessageRecordLink FirstLinkedRecord { get { return LinkedRecords != null && LinkedRecords.Count >= 1 ? LinkedRecords[0] : null; } }

		public bool HasUnreadMessages { get { return UnreadMessageCount > 0; } }

		public int UnreadMessageCount { get; set; }

		/// <summary>
		/// Falls back to the raw RecipientNumber when no parse result is available, for example
		/// when the user has no default country code.
		/// </summary>
		public string DisplayRecipientNumber { get { return IxledorPhoneNumber?.InternationalNumber ?? RecipientNumber; } }

		public string NationalRecipientNumber { get { return IxledorPhoneNumber?.NationalNumber; } }

		public string SenderUserFirstName { get; set; }

		public string SenderUserLastName { get; set; }

		public string SenderUsersName { get { return PersonNameHelper.FullName(SenderUserFirstName, SenderUserLastName); } }

		/// <summary>
		/// The sender is checked first. A positive SenderRecordId gives MyselfOnly when it equals
		/// CurrentUserId and OtherUser otherwise. A null or non-positive SenderRecordId falls
		/// through to the link count: 0 gives None, 1 gives MatchedRecord and 2 or more give
		/// MultipleRecords. CurrentUserId must be set before this is read.
		/// </summary>
		public SmsMessageRecipientStatus SenderRecipientStatus { get { return SenderRecordId > 0 ? (CurrentUserId == SenderRecordId ? SmsMessageRecipientStatus.MyselfOnly : SmsMessageRecipientStatus.OtherUser) : LinkedRecordCount == 0 ? SmsMessageRecipientStatus.None : LinkedRecordCount == 1 ? SmsMessageRecipientStatus.MatchedRecord : SmsMessageRecipientStatus.MultipleRecords; } }

		public SmsMessageRecipientStatus NumberRecordMatchStatus { get { return LinkedCount == 0 ? SmsMessageRecipientStatus.None : LinkedCount == 1 ? SmsMessageRecipientStatus.MatchedRecord : SmsMessageRecipientStatus.MultipleRecords; } }

		/// <summary>
		/// Starts at 1 so GetCurrentRecipient returns the first linked record before any
		/// navigation.
		/// </summary>
		public int RecipientPosition { get; set; } = 1;

		public int CurrentUserId { get; set; }

		private IIxledorPhoneNumber _ixledorPhoneNumber;

		private IIxledorPhoneNumber IxledorPhoneNumber
		{
			get
			{
				// Once a parse result is cached it is reused, so later changes to RecipientNumber
				// do not reach the display properties.
				if (_ixledorPhoneNumber == null)
				{
					var defaultCountryCodeId = IoC.Resolve<IUserSettingManager>().Preferences.General.DefaultCountryCodeId;
					// Nothing is cached on this path, so the country lookup is tried again on the
					// next read.
					if (!defaultCountryCodeId.HasValue)
					{
						return null;
					}
					// The resolved country's ISO alpha-2 code is the region used to parse the
					// number.
					var c = IoC.Resolve<ICountryManager>().ItemById(defaultCountryCodeId);
					_ixledorPhoneNumber = CommunicationHelper.ParseTelephoneNumber(RecipientNumber, c.IsoAlpha2, true);
				}
				return _ixledorPhoneNumber;
			}
		}

		/// <summary>
		/// Appends the link unless an entry with the same RecipientTableId and RecipientRecordId
		/// already exists; the first call creates the list.
		/// </summary>
		public void AddLinkedRecord(ISmsMessageRecordLink link)
		{
			if (LinkedRecords == null)
			{
				LinkedRecords = new List<ISmsMessageRecordLink> { link };
			}
			else
			{
				foreach (ISmsMessageRecordLink l in LinkedRecords)
				{
					if (l.RecipientTableId == link.RecipientTableId && l.RecipientRecordId == link.RecipientRecordId) { return; }
				}
				LinkedRecords.Add(link);
			}
		}

		/// <summary>
		/// Moves the cursor forward and wraps past the last record to the first. With three records
		/// and position 3, the position becomes 1 and LinkedRecords[0] is returned. With one record
		/// the position is left unchanged; with none, null is returned.
		/// </summary>
		public ISmsMessageRecordLink GetNextRecipient()
		{
			switch (LinkedRecordCount)
			{
				case 0:
					return null;
				case 1:
					return LinkedRecords[0];
				default:
					RecipientPosition++;
					if (RecipientPosition > LinkedRecordCount)
						RecipientPosition = 1;
					return LinkedRecords[RecipientPosition - 1];
			}
		}

		/// <summary>
		/// Mirror of GetNextRecipient. With three records and position 1, the position becomes 3
		/// and LinkedRecords[2] is returned.
		/// </summary>
		public ISmsMessageRecordLink GetPriorRecipient()
		{
			switch (LinkedRecordCount)
			{
				case 0:
					return null;
				case 1:
					return LinkedRecords[0];
				default:
					RecipientPosition--;
					if (RecipientPosition < 1)
						RecipientPosition = LinkedRecordCount;
					return LinkedRecords[RecipientPosition - 1];
			}
		}

		/// <summary>
		/// Reads the record at the 1-based cursor without moving it. RecipientPosition must lie
		/// between 1 and the record count, which the two navigation methods maintain.
		/// </summary>
		public ISmsMessageRecordLink GetCurrentRecipient()
		{
			if (LinkedRecordCount == 0)
				return null;
			return LinkedRecords[RecipientPosition - 1];
		}
	}
}
