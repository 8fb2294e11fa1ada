/*
 * Gathers the inputs for submission warnings on one object. These include company, contact and
 * applicant keys, text for exclusions, compliance, custom fields, visas, placements, interviews
 * and offers, CV limits, nationality and sector flags, record statuses and warning notes. Nothing
 * here evaluates a warning; the class only stores the values. The text members are unparsed
 * strings, and the non-nullable flags and counts read as false or 0 when unset.
 */
using System;

using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
	public class SubmissionWarningDataSelectDto : CommonDataTransferObject, ISubmissionWarningDataSelectDto
	{
		#region ISubmissionWarningDataSelectDto Members

		public int CompanyId { get; set; }

		public int CompanyContactId { get; set; }

		public int WorkingForCompanyContactId { get; set; }

		/// <summary>
		/// The members ending in Data are plain strings the class never parses, and their format
		/// depends on whatever fills them.
		/// </summary>
		public string ExclusionData { get; set; }

		public string PersonData { get; set; }

		public string ReferenceData { get; set; }

		public string CustomFieldData { get; set; }

		public string CustomFieldDocumentData { get; set; }

		public string ComplianceItemData { get; set; }

		public string GlobalComplianceItemData { get; set; }

		public string CustomFieldValueData { get; set; }

		public string PersonVisaData { get; set; }

		public string PlacementData { get; set; }

		public string RebateStageData { get; set; }

		public string InterviewData { get; set; }

		public string JobOfferData { get; set; }

		public string PermissionOverrideLogData { get; set; }

		/// <summary>
		/// The CV limit and deadline can be null, while CvSubmissionCount below is a plain int. Any
		/// comparison against the count must handle a null limit first.
		/// </summary>
		public Nullable<int> MaximumNumberOfCvsToSend { get; set; }

		public Nullable<DateTime> CvSendDeadlineDateTime { get; set; }

		public byte ApplicantRecordStatus { get; set; }

		public Nullable<int> JobCountryId { get; set; }

		/// <summary>
		/// JobCountryId and both nationality ids are nullable, so a comparison between them must
		/// allow for either side being absent.
		/// </summary>
		public Nullable<int> PrimaryNationalityId { get; set; }

		public Nullable<int> SecondaryNationalityId { get; set; }

		/// <summary>
		/// The three sector flags and three work-required flags are independent bools, and nothing
		/// here stops several, or none, from being true.
		/// </summary>
		public bool PublicSector { get; set; }

		public bool PrivateSector { get; set; }

		public bool NotForProfitSector { get; set; }

		public bool ContractWorkRequired { get; set; }

		public bool TemporaryWorkRequired { get; set; }

		public bool PermanentWorkRequired { get; set; }

		public Nullable<byte> WorkType { get; set; }

		public Nullable<byte> JobType { get; set; }

		public Nullable<byte> CompanySector { get; set; }

		/// <summary>
		/// The inactive start and end dates are each nullable, and nothing checks that the start
		/// falls before the end.
		/// </summary>
		public Nullable<DateTime> InactiveStartDate { get; set; }

		public Nullable<DateTime> InactiveEndDate { get; set; }

		public string InactiveStatusNotes { get; set; }

		public byte RecruitmentExclusionStatus { get; set; }

		public int CvSubmissionCount { get; set; }

		public string CompanyName { get; set; }
		public string CountryName { get; set; }

		public byte JobStatus { get; set; }

		public bool HasBankAccount { get; set; }

		public bool HasBirthDate { get; set; }

		/// <summary>
		/// Job, company and contact record statuses are nullable bytes, while ApplicantRecordStatus
		/// is a non-nullable byte that reads as 0 when unset.
		/// </summary>
		public Nullable<byte> JobRecordStatus { get; set; }

		public Nullable<byte> CompanyRecordStatus { get; set; }

		public Nullable<byte> ContactRecordStatus { get; set; }

		// Warning Notes
		public string CompanyWarningNote { get; set; }

		/// <summary>
		/// Each warning note is a separate string, null when not assigned.
		/// </summary>
		public string ContactWarningNote { get; set; }

		public string WorkingForContactWarningNote { get; set; }

		public string ApplicantWarningNote { get; set; }

		// Contact Details
		public string ContactFirstName { get; set; }

		/// <summary>
		/// These names sit beside the int CompanyContactId and WorkingForCompanyContactId at the
		/// top. Those ids read as 0 when unset, while the names stay null.
		/// </summary>
		public string ContactLastName { get; set; }

		public string WorkingForContactFirstName { get; set; }

		public string WorkingForContactLastName { get; set; }

		#endregion
	}
}
