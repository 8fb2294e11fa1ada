/*
 * Email recipient carried through data contract serialization, holding name parts, address, record
 * link and company. DisplayName is built from the first and last names on first read and then
 * cached. UndeterminedRecord re-checks the address on each read, and ToString formats the
 * recipient for an address line.
 */
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Lib.Email
{
	[DataContract]
	public class DramevioEmailRecipient
	{
		private string _displayName;

		[DataMember(Name = "DisplayName")]
		public string DisplayName
		{
			// Cached after the first read, so later changes to the first or last name are not
			// reflected until DisplayName is set to null.
			get { return _displayName ?? (_displayName = Ixledor.Common.Lib.Helpers.PersonNameHelper.FullName(RecipientFirstName, RecipientLastName)); }
			set { _displayName = value; }
		}

		[DataMember(Name = "EmailAddress")]
		public string EmailAddress { get; set; }

		public string RecipientTitle { get; set; }

		public string RecipientFirstName { get; set; }

		public string RecipientMiddleName { get; set; }

		public string RecipientLastName { get; set; }

		[DataMember(Name = "RecordId")]
		public int? RecordId { get; set; }

		[DataMember(Name = "TableId")]
		public DramevioTableId TableId { get; set; }

		private UndeterminedRecordType? _undeterminedType;

		public UndeterminedRecordType? UndeterminedRecord
		{
			get
			{
				// This runs on every read. An address that fails IsEmail overwrites any stored
				// value with InvalidRecord, even one that was set explicitly.
				if (!EmailAddress.IsEmail())
				{
					_undeterminedType = UndeterminedRecordType.InvalidRecord;
				}
				else if (!_undeterminedType.HasValue && TableId != 0 && RecordId.HasValue)
				{
					// Computed only while nothing is stored; it needs a non-zero TableId and a
					// RecordId, otherwise the stored value, possibly null, is returned.
					_undeterminedType = UndeterminedRecordType.KnownRecord;
				}
				return _undeterminedType;
			}
			set { _undeterminedType = value; }
		}

		[DataMember(Name = "CompanyId")]
		public int? CompanyId { get; set; }

		public string CompanyName { get; set; }

		public int CommunicationId { get; set; }

		/// <summary>
		/// Follows the ShouldSerialize naming pattern that XmlSerializer and Json.NET check,
		/// leaving RecordId out when it is null.
		/// </summary>
		public bool ShouldSerializeRecordId()
		{
			return RecordId.HasValue;
		}

		/// <summary>
		/// Leaves TableId out while it holds the default zero.
		/// </summary>
		public bool ShouldSerializeTableId()
		{
			return TableId != 0;
		}

		public override string ToString()
		{
			// A blank or whitespace display name returns the bare address; otherwise the result
			// has the form Name <address>.
			if (string.IsNullOrWhiteSpace(DisplayName)) return EmailAddress;
			return DisplayName + " <" + EmailAddress + ">";
		}
	}
}
