/*
 * Widens PersonSubmissionDto with values joined from the person, company contact, company, job,
 * supplier, submitting and responding users, status lists and agreement data. This lets one object
 * carry a submission and its surrounding detail. Every member is an auto-property with no checks
 * or derived values. Several counts and flags are non-nullable, so a missing value cannot be told
 * apart from 0 or false.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the SelectDataTransferObject for entities of type PersonSubmission.
	/// </summary>
	public class PersonSubmissionSelectDto : PersonSubmissionDto, IPersonSubmissionSelectDto
	{
		#region Properties

		public string PersonTitle { get; set; }
		public string PersonFirstName { get; set; }
		public string PersonMiddleName { get; set; }
		public string PersonLastName { get; set; }

		public string ContactTitle { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactMiddleName { get; set; }
		public string ContactLastName { get; set; }

		/// <summary>
		/// The currency id and currency text are stored separately, and nothing keeps them
		/// consistent.
		/// </summary>
		public Nullable<int> PaymentCurrencyId { get; set; }
		public string PaymentCurrency { get; set; }

		public string CompanyContactJobTitle { get; set; }

		public int CompanyId { get; set; }

		/// <summary>
		/// The six Image* members share the same shape as the image groups in the other select
		/// classes, and all may be null together.
		/// </summary>
		public Nullable<DateTime> ImageDateTime { get; set; }

		public Nullable<int> ImageDocumentFileId { get; set; }

		public Nullable<int> ImageDocumentId { get; set; }

		public Nullable<int> ImageRecordId { get; set; }

		public Nullable<int> ImageTableId { get; set; }

		public Nullable<int> ImagePermissionGroupId { get; set; }

		public string CompanyName { get; set; }

		/// <summary>
		/// HasResponded is independent of the RespondedUser name fields, so the flag can be true
		/// while those names are null, or the reverse.
		/// </summary>
		public bool HasResponded { get; set; }

		public string JobReference { get; set; }
		public string StatusName { get; set; }

		public Nullable<int> StatusColour { get; set; }

		public string SuppliedByPersonTitle { get; set; }
		public string SuppliedByPersonFirstName { get; set; }
		public string SuppliedByPersonMiddleName { get; set; }
		public string SuppliedByPersonLastName { get; set; }

		public string SuppliedByCompanyName { get; set; }

		public string CvSubmittedUserFirstName { get; set; }
		public string CvSubmittedUserLastName { get; set; }

		public string RespondedUserFirstName { get; set; }
		public string RespondedUserLastName { get; set; }

		public Nullable<byte> WorkType { get; set; }

		/// <summary>
		/// JobOfferCount, InterviewCount, WarningCount, RestrictionCount and SubmissionCount are
		/// ints with no lower bound enforced here. Each reads as 0 when not assigned.
		/// </summary>
		public int JobOfferCount { get; set; }
		public int InterviewCount { get; set; }
		public bool IsRetained { get; set; }

		public string SourceName1 { get; set; }

		public string SourceName2 { get; set; }

		public int WarningCount { get; set; }

		public int RestrictionCount { get; set; }

		public int StatusSystemType { get; set; }

		/// <summary>
		/// The agreement group has nullable source, status and file id beside a comment string, and
		/// any subset of them may be empty.
		/// </summary>
		public Nullable<byte> AgreementSource { get; set; }
		public string AgreementComment { get; set; }
		public Nullable<byte> AgreementStatus { get; set; }
		public Nullable<int> AgreementDocumentFileId { get; set; }

		public int SubmissionCount { get; set; }

		public bool IsActive { get; set; }
		public Nullable<DateTime> LatestInterviewDateTime { get; set; }
		/// <summary>
		/// The contact and person default telephone and email are free strings with no format
		/// checking.
		/// </summary>
		public string CompanyContactDefaultTelephone { get; set; }
		public string CompanyContactDefaultEmail { get; set; }
		public string DefaultTelephone { get; set; }
		public string DefaultEmail { get; set; }

		/// <summary>
		/// Contact, job and person status each come as an id, name and colour triple. All three
		/// members of a triple are optional, and the colour is a nullable int.
		/// </summary>
		public Nullable<int> CompanyContactStatusListItemId { get; set; }
		public string CompanyContactStatusName { get; set; }
		public Nullable<int> CompanyContactStatusColour { get; set; }

		public Nullable<int> JobStatusListItemId { get; set; }
		public string JobStatusName { get; set; }
		public Nullable<int> JobStatusColour { get; set; }

		public Nullable<int> PersonStatusListItemId { get; set; }
		public string PersonStatusName { get; set; }
		public Nullable<int> PersonStatusColour { get; set; }

		/// <summary>
		/// PostingHistoryDocumentData and SubmissionLevelData are strings this class never parses.
		/// </summary>
		public string PostingHistoryDocumentData { get; set; }

		public Nullable<int> PlacementId { get; set; }

		public bool IsAssociatedJobOpen { get; set; }

		public string SubmissionLevelData { get; set; }

		public Nullable<int> SourceTableId { get; set; }
		public Nullable<int> SourceRecordId { get; set; }

		public Nullable<int> MediaChannelListItemId { get; set; }

		/// <summary>
		/// CurrentPersonSubmissionLevelType is a non-nullable byte here but Nullable&lt;byte&gt; in
		/// PersonSubmissionLevelSelectDto. Copying a value from that class into this one needs the
		/// null case handled.
		/// </summary>
		public byte CurrentPersonSubmissionLevelType { get; set; }

		public Nullable<int> ReminderId { get; set; }
		public Nullable<DateTime> ReminderDateTime { get; set; }

		/// <summary>
		/// RecordCount is a plain int the class never sets or checks.
		/// </summary>
		public int RecordCount { get; set; }

		#endregion Properties
	}
}
