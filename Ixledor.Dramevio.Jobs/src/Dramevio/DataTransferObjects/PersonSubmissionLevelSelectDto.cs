/*
 * Carries one selected person-submission-level row on top of PersonSubmissionLevelDto. It adds
 * joined person, contact, company, job, image, status, reminder and supplier values, so a caller
 * gets all of them in one object. No member computes or checks anything, and every value is
 * whatever the filler assigned. Nullable<T> members can report absence. The plain int, byte and
 * bool members read as 0 or false when never set, so an unset value looks the same as a real zero
 * or false.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	public class PersonSubmissionLevelSelectDto : PersonSubmissionLevelDto, IPersonSubmissionLevelSelectDto
	{
		#region IPersonSubmissionLevelSelectDto Members

		/// <summary>
		/// JobId can be null, but PersonId and CompanyId cannot. An unset PersonId or CompanyId
		/// reads as 0, which cannot be told apart from a real zero key.
		/// </summary>
		public Nullable<int> JobId { get; set; }

		public int PersonId { get; set; }

		/// <summary>
		/// PaymentCurrency is text kept apart from PaymentCurrencyId further down, and nothing here
		/// keeps the two in step.
		/// </summary>
		public string PaymentCurrency { get; set; }

		public int CompanyId { get; set; }

		/// <summary>
		/// The six Image* members form one group, and the same six-field shape repeats with the
		/// CompanyImage and ContactImage prefixes below. Each group is set on its own, so filling
		/// one leaves the others null.
		/// </summary>
		public Nullable<DateTime> ImageDateTime { get; set; }

		public Nullable<int> ImageDocumentFileId { get; set; }

		public Nullable<int> ImageDocumentId { get; set; }

		public Nullable<int> ImageRecordId { get; set; }

		public Nullable<int> ImageTableId { get; set; }

		public Nullable<int> ImagePermissionGroupId { get; set; }

		/// <summary>
		/// These CompanyContact* names are separate from the four-part Contact* names further down,
		/// and the class neither links nor derives one set from the other.
		/// </summary>
		public string CompanyContactFirstName { get; set; }

		public string CompanyContactLastName { get; set; }

		public Nullable<int> CompanyContactId { get; set; }

		public Nullable<int> WorkingForCompanyContactId { get; set; }

		public Nullable<int> PlacementId { get; set; }

		/// <summary>
		/// IsAssociatedJobOpen and IsInterviewRequested are plain bools, so an unassigned value
		/// reads as false rather than unknown.
		/// </summary>
		public bool IsAssociatedJobOpen { get; set; }

		public bool IsInterviewRequested { get; set; }

		public Nullable<DateTime> LatestInterviewDateTime { get; set; }

		public string CompanyName { get; set; }

		/// <summary>
		/// Person, Contact and SuppliedByPerson names are each split into title, first, middle and
		/// last strings, any of which may be null. No combined name is built here, so callers must
		/// join the parts and handle the missing ones.
		/// </summary>
		public string PersonTitle { get; set; }
		public string PersonFirstName { get; set; }
		public string PersonMiddleName { get; set; }
		public string PersonLastName { get; set; }

		public string ContactTitle { get; set; }
		public string ContactFirstName { get; set; }
		public string ContactMiddleName { get; set; }
		public string ContactLastName { get; set; }

		public string JobTitle { get; set; }

		/// <summary>
		/// Payment and PaymentInterval are both nullable and set independently, so one may be
		/// present while the other is null.
		/// </summary>
		public Nullable<decimal> Payment { get; set; }

		public Nullable<byte> PaymentInterval { get; set; }

		/// <summary>
		/// OriginalRecordType, PostingStatus, SendMethod and PlacementCalculatedStatus are
		/// non-nullable bytes limited to 0–255. Each reads as 0 when not assigned, and their codes
		/// are not defined in this class.
		/// </summary>
		public byte OriginalRecordType { get; set; }

		public Nullable<decimal> Likelihood { get; set; }

		public Nullable<DateTime> StartDate { get; set; }

		public Nullable<DateTime> EndDate { get; set; }

		public Nullable<DateTime> RespondedDateTime { get; set; }

		public Nullable<int> CvMarketingEventId { get; set; }

		public Nullable<int> SuppliedByTableId { get; set; }

		public Nullable<DateTime> SuppliedDateTime { get; set; }

		public Nullable<int> SourceTableId { get; set; }

		public Nullable<int> SourceRecordId { get; set; }

		public string SourceName1 { get; set; }

		public string SourceName2 { get; set; }

		public Nullable<DateTime> LastSubmittedDateTime { get; set; }

		public Nullable<int> LastPostingHistoryId { get; set; }

		public Nullable<int> SuppliedByRecordId { get; set; }

		public string SuppliedByPersonTitle { get; set; }
		public string SuppliedByPersonFirstName { get; set; }
		public string SuppliedByPersonMiddleName { get; set; }
		public string SuppliedByPersonLastName { get; set; }

		public string SuppliedByCompanyName { get; set; }

		public Nullable<int> RespondedUserId { get; set; }

		public Nullable<DateTime> LatestOfferDateTime { get; set; }

		public Nullable<DateTime> LatestPrePlacementDateTime { get; set; }

		public Nullable<byte> WorkType { get; set; }

		public Nullable<int> PaymentCurrencyId { get; set; }

		public string StatusName { get; set; }

		public Nullable<int> StatusColour { get; set; }

		public bool IsActive { get; set; }

		public string RespondedUserFirstName { get; set; }

		public string RespondedUserLastName { get; set; }

		public Nullable<int> CurrentPersonSubmissionLevelId { get; set; }

		public string CurrentPersonSubmissionLevelStatusName { get; set; }

		public Nullable<byte> CurrentPersonSubmissionLevelType { get; set; }

		public Nullable<byte> CurrentPersonSubmissionLevelSendStatus { get; set; }

		public Nullable<int> PreviousSubmissionLevelId { get; set; }

		public Nullable<byte> PreviousLevelRecordType { get; set; }

		/// <summary>
		/// RecipientData, SubmissionLevelData, SubmissionLevelsData and PostedDocumentData are
		/// strings the class never parses, so any structure in them is left to the caller.
		/// </summary>
		public string RecipientData { get; set; }

		public byte PostingStatus { get; set; }

		public byte SendMethod { get; set; }

		public string SubmissionLevelData { get; set; }

		/// <summary>
		/// The highest-level flags default to false, so an instance that was never filled reports
		/// neither active nor draft.
		/// </summary>
		public bool IsHighestLevelActive { get; set; }

		public bool IsHighestLevelDraft { get; set; }

		public string SubmissionLevelsData { get; set; }

		public Nullable<int> ReminderId { get; set; }

		public Nullable<DateTime> ReminderDateTime { get; set; }

		public string PostedDocumentData { get; set; }

		public Nullable<DateTime> CompanyImageDateTime { get; set; }

		public Nullable<int> CompanyImageDocumentFileId { get; set; }

		public Nullable<int> CompanyImageDocumentId { get; set; }

		public Nullable<int> CompanyImageRecordId { get; set; }

		public Nullable<int> CompanyImageTableId { get; set; }

		public Nullable<int> CompanyImagePermissionGroupId { get; set; }

		public Nullable<int> CompanyStatusColour { get; set; }

		public Nullable<int> ContactPersonId { get; set; }

		public Nullable<DateTime> ContactImageDateTime { get; set; }

		public Nullable<int> ContactImageDocumentFileId { get; set; }

		public Nullable<int> ContactImageDocumentId { get; set; }

		public Nullable<int> ContactImageRecordId { get; set; }

		public Nullable<int> ContactImageTableId { get; set; }

		public Nullable<int> ContactImagePermissionGroupId { get; set; }

		public Nullable<int> ContactStatusColour { get; set; }

		public Nullable<int> PersonStatusColour { get; set; }

		public string CvMarketingEventName { get; set; }

		public string MarketedJobTitle { get; set; }

		public string MarketedCompanyName { get; set; }

		public Nullable<int> CurrentEntityNumber { get; set; }
		public string HighestLevelStatusName { get; set; }
		public byte PlacementCalculatedStatus { get; set; }

		public string SubmittedByUserFirstName { get; set; }
		public string SubmittedByUserLastName { get; set; }

		public Nullable<int> AccessUserGroupId { get; set; }

		/// <summary>
		/// RecordCount is an ordinary per-instance int that the class never sets or checks.
		/// </summary>
		public int RecordCount { get; set; }

		#endregion IPersonSubmissionLevelSelectDto Members
	}
}
