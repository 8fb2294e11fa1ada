/*
 * Links an SMS message to one recipient record and number, and also serves as a list row with
 * counts, recipient and linked-record lists and read state. ReformatNumber normalises the number
 * and needs a default country code first, supplied through DefaultCountryCode, SetRecipientNumber
 * or its own argument. It parses the number, keeps the display form and rewrites RecipientNumber
 * in compressed form. AddRecipientLink and AddLinkedRecord create their lists on first use and
 * skip entries whose table and record ids are already present. GetXElementRow writes the base
 * audit fields and the link's own columns as attributes of a Row element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class SmsMessageRecordLink : CommonBusinessObject, ISmsMessageRecordLink, IBusinessObjectXElementRow
	{
		private IIxledorPhoneNumber _ixledorPhoneNumber;

		private string _defaultCountryCode;

		/// <summary>
		/// ReformatNumber checks this flag, not the code's value, so a code explicitly set to null
		/// still counts as supplied.
		/// </summary>
		private bool _hasDefaultCountryCodeBeenSet;

		public int SmsMessageId { get; set; }

		public DramevioTableId RecipientTableId { get; set; }

		public int RecipientRecordId { get; set; }

		public string RecipientNumber { get; set; }

		public SmsState SmsState { get; set; }

		public string RecipientFirstName { get; set; }

		public string RecipientLastName { get; set; }

		public int? CommunicationId { get; set; }

		/// <summary>
		/// Falls back to CompanyName when the helper returns null for the person's name parts;
		/// RecipientInitials does the same.
		/// </summary>
		public string RecipientFullName { get { return PersonNameHelper.FullName(RecipientFirstName, RecipientLastName) ?? CompanyName; } }

		public string RecipientInitials { get { return PersonNameHelper.Initials(RecipientFirstName, RecipientLastName) ?? CompanyName; } }

		public string DisplayRecipientNumber { get; private set; }

		/// <summary>
		/// False until ReformatNumber produces a parse result, and false again after it clears the
		/// result for a short number.
		/// </summary>
		public bool IsTelephoneNumberValid { get { return _ixledorPhoneNumber?.IsValid ?? false; } }

		public bool HasInternationalCodeBeenAssigned { get; private set; }

		public List<ISmsMessageRecordLink> Recipients { get; set; }

		public List<ISmsMessageRecordLink> LinkedRecords { get; set; }

		public ISmsMessageRecordLink FirstRecipient { get { return !HasRecipients ? null : Recipients[0]; } }

		public ISmsMessageRecordLink FirstLinkedRecord { get { return !HasLinkedRecords ? null : LinkedRecords[0]; } }

		public bool HasRecipients { get { return Recipients?.Count > 0; } }

		public bool HasLinkedRecords { get { return LinkedRecords?.Count > 0; } }

		public bool IsSingleLinkedRecord { get { return LinkedRecords?.Count == 1; } }

		public MessageQueueDirection MessageQueueDirection { get; set; }

		public string MessageText { get; set; }

		public bool IsBulk { get; set; }

		public int RecipientCount { get; set; }

		/// <summary>
		/// Counts recipients whose table is User; 0 when Recipients is null or empty.
		/// </summary>
		public int UserRecipientCount { get { return Recipients?.Count > 0 ? Recipients.Aggregate(0, (c, x) => x.RecipientTableId == DramevioTableId.User ? c + 1 : c) : 0; } }

		public int RowNumber { get; set; }

		public int RecordCount { get; set; }

		public int? CommunicationLinkId { get; set; }

		public string CompanyName { get; set; }

		/// <summary>
		/// Every SmsState with a numeric value of 50 or more counts as failed.
		/// </summary>
		public bool IsFailed { get { return (int)SmsState >= 50; } }

		public bool IsCreatedByMe { get; set; }
		

		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
		public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

		public bool HasUnreadMessages { get; set; }

		public bool IsRead { get; set; }

		public int CurrentUserId { get; set; }

		public DramevioTableId? SenderTableId { get; set; }

		public int? SenderRecordId { get; set; }

		/// <summary>
		/// RecipientCount is assigned, not derived from Recipients. One is subtracted when the
		/// current user is a recipient, so 4 recipients including the user give 3.
		/// </summary>
		public int OtherRecipientCount { get { return RecipientCount - (IsSelectUserRecipient == true ? 1 : 0); } }

		/// <summary>
		/// Depends only on RecipientCount and IsSelectUserRecipient. 0 gives None; 1 gives
		/// MyselfOnly or OtherUser; 2 or more give MyselfIncluded or None_OnSelectData.
		/// MatchedRecord and MultipleRecords are never returned here.
		/// </summary>
		public SmsMessageRecipientStatus RecipientStatus
		{
			get
			{
				switch (RecipientCount)
				{
					case 0:
						return SmsMessageRecipientStatus.None;
					case 1:
						return IsSelectUserRecipient == true ? SmsMessageRecipientStatus.MyselfOnly : SmsMessageRecipientStatus.OtherUser;
					default:
						return IsSelectUserRecipient == true ? SmsMessageRecipientStatus.MyselfIncluded : SmsMessageRecipientStatus.None_OnSelectData;
				}
			}
		}

		public bool HasOptedOutOfMarketing { get; set; }

		public bool IsSelectUserRecipient { get; set; }

		public int MyIncomingMessageCount { get; set; }

		public bool CanToggleIsRead { get { return MyIncomingMessageCount > 0; } }

		/// <summary>
		/// Null for None and MyselfOnly. Otherwise it joins every recipient's full name with CRLF
		/// and trims the trailing break; it returns an empty string when Recipients is null.
		/// </summary>
		public string UserNameList
		{
			get
			{
				switch (RecipientStatus)
				{
					case SmsMessageRecipientStatus.MyselfOnly:
					case SmsMessageRecipientStatus.None:
						return null;
					case SmsMessageRecipientStatus.MyselfIncluded:
					case SmsMessageRecipientStatus.OtherUser:
					case SmsMessageRecipientStatus.MatchedRecord:
					case SmsMessageRecipientStatus.MultipleRecords:
					case SmsMessageRecipientStatus.None_OnSelectData:
						var s = "";
						if (Recipients != null)
						{
							foreach (ISmsMessageRecordLink link in Recipients)
							{
								s += link.RecipientFullName + "\r\n";
							}
						}
						return s.Trim();
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Setting this, even to null, marks the code as supplied, which lets ReformatNumber run.
		/// </summary>
		public string DefaultCountryCode
		{
			get
			{
				return _defaultCountryCode;
			}
			set
			{
				_defaultCountryCode = value;
				_hasDefaultCountryCodeBeenSet = true;
			}
		}

		/// <summary>
		/// Attribute names match the property names; XmlParameterHelper.GetXAttribute formats each
		/// value.
		/// </summary>
		public XElement GetXElementRow()
		{
			return new XElement("Row",
				XmlParameterHelper.GetXAttribute("Id", Id),
				XmlParameterHelper.GetXAttribute("RecordStatus", RecordStatus),
				XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
				XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
				XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
				XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
				XmlParameterHelper.GetXAttribute("SmsMessageId", SmsMessageId),
				XmlParameterHelper.GetXAttribute("RecipientTableId", RecipientTableId),
				XmlParameterHelper.GetXAttribute("RecipientRecordId", RecipientRecordId),
				XmlParameterHelper.GetXAttribute("RecipientNumber", RecipientNumber),
				XmlParameterHelper.GetXAttribute("SmsState", SmsState),
				XmlParameterHelper.GetXAttribute("RecipientFirstName", RecipientFirstName),
				XmlParameterHelper.GetXAttribute("RecipientLastName", RecipientLastName),
				XmlParameterHelper.GetXAttribute("CommunicationId", CommunicationId));
		}

		/// <summary>
		/// A non-empty argument replaces the stored code, while null or empty keeps the earlier
		/// one. If no code was ever supplied, the exception is thrown before the number is touched.
		/// </summary>
		public void ReformatNumber(string defaultCountryCode = null)
		{
			if (!string.IsNullOrEmpty(defaultCountryCode))
			{
				_defaultCountryCode = defaultCountryCode;
				_hasDefaultCountryCodeBeenSet = true;
			}
			if (!_hasDefaultCountryCodeBeenSet)
			{
				throw (new Exception("SmsMessageRecordLink needs the default country code"));
			}

			// Numbers of 1 to 6 characters are not parsed and clear any earlier parse result; empty
			// or null numbers are still passed to the parser.
			if (string.IsNullOrEmpty(RecipientNumber) || RecipientNumber.Length > 6)
			{
				_ixledorPhoneNumber = CommunicationHelper.ParseTelephoneNumber(RecipientNumber, _defaultCountryCode, false);
			}
			else
			{
				_ixledorPhoneNumber = null;
			}
			// True whenever the country code did not come from the number itself, including when
			// there is no parse result. So a number of 1 to 6 characters also reports a code as
			// assigned.
			HasInternationalCodeBeenAssigned = _ixledorPhoneNumber?.IsCountryCodeFromSource != true;
			DisplayRecipientNumber = _ixledorPhoneNumber?.InternationalNumber ?? RecipientNumber;
			// RecipientNumber is overwritten with the compressed display form, so a second call
			// parses the already normalised number rather than the original input.
			RecipientNumber = CommunicationHelper.CompressTelephone(DisplayRecipientNumber, false);
		}

		/// <summary>
		/// Stores the number and default code together and marks the code as supplied even if null.
		/// It then reformats with that code, because the no-argument call keeps the stored code.
		/// </summary>
		public void SetRecipientNumber(string telephoneNUmber, string defaultCountryCode)
		{
			RecipientNumber = telephoneNUmber;
			_defaultCountryCode = defaultCountryCode;
			_hasDefaultCountryCodeBeenSet = true;
			ReformatNumber();
		}

		/// <summary>
		/// Duplicates are matched on RecipientTableId and RecipientRecordId only, so a second link
		/// to the same record with a different number is dropped.
		/// </summary>
		public void AddRecipientLink(ISmsMessageRecordLink recipient)
		{
			if (Recipients == null)
			{
				Recipients = new List<ISmsMessageRecordLink>();
			}
			foreach (var r in Recipients)
			{
				if (r.RecipientTableId == recipient.RecipientTableId && r.RecipientRecordId == recipient.RecipientRecordId) { return; }
			}
			Recipients.Add(recipient);
		}

		/// <summary>
		/// Uses the same duplicate rule as AddRecipientLink, applied to LinkedRecords.
		/// </summary>
		public void AddLinkedRecord(ISmsMessageRecordLink link)
		{
			if (LinkedRecords == null)
			{
				LinkedRecords = new List<ISmsMessageRecordLink>();
			}
			foreach (var r in LinkedRecords)
			{
				if (r.RecipientTableId == link.RecipientTableId && r.RecipientRecordId == link.RecipientRecordId) { return; }
			}
			LinkedRecords.Add(link);
		}

		public void AssignImageData(RecordImagePermissionGroup permissionGroup)
		{
			RecordImagePermissionGroup = permissionGroup;
		}
	}
}
