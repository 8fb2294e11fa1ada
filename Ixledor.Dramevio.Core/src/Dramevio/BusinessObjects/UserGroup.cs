/*
 * Describes a user group with its default contact details, address and linked document details,
 * and exposes a readable record type name and display text.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Only members marked DataMember are serialized, so RecordTypeName is not carried across; it
	/// is computed again from RecordType after transfer.
	/// </summary>
	[DataContract]
	public class UserGroup: CommonBusinessObject, IUserGroup, IDocumentLinkDetails
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public UserGroupRecordType RecordType { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public string Reference { get; set; }

		[DataMember]
		public int UserCount { get; set; }

		[DataMember]
		public string DefaultTelephone { get; set; }

		/// <summary>
		/// The id sits next to the telephone text, and setting one does not change the other.
		/// </summary>
		[DataMember]
		public int? DefaultTelephoneCommunicationId { get; set; }

		#region IDocumentLinkDetails Members

		[DataMember]
		public string DefaultUrl { get; set; }

		[DataMember]
		public int? DefaultUrlCommunicationId { get; set; }

		[DataMember]
		public string DefaultEmail { get; set; }

		[DataMember]
		public int? DefaultEmailCommunicationId { get; set; }

		[DataMember]
		public string Address { get; set; }

		[DataMember]
		public string PostCode { get; set; }

		#endregion

		[DataMember]
		public int DocumentCount { get; set; }

		[DataMember]
		public string DocumentName { get; set; }

		[DataMember]
		public string DocumentFileName { get; set; }

		[DataMember]
		public int? DocumentFileId { get; set; }

		public string RecordTypeName
		{
			// Looked up from RecordType on every read with no caching, so it follows any later
			// change to RecordType.
			get { return UserGroupRecordTypeDictionaries.Names[RecordType]; }
		}

		/// <summary>
		/// Returns Name unchanged, so the text is null when Name is unset.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
