/*
 * Holds an applicant record built on Person, with placement, ownership and submission fields that
 * callers set directly, plus read-only properties computed from inherited fields such as
 * WarningText, LinkedCompanyName, LinkedCompanyId, InactiveStartDate, InactiveEndDate and
 * RecruitmentExclusionStatus. The date checks read DateTime.Today on every call, so the same
 * object can give different answers on different days.
 */
using System;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Newtonsoft.Json;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class Applicant : Person, IApplicant
	{
		public System.DateTime? LastCvReceivedDateTime { get; set; }
		public System.DateTime? LastFormattedCvDateTime { get; set; }
		public string Currency { get; set; }
		public string CurrencySymbol { get; set; }
		public int? PlacementCompanyContactId { get; set; }
		public string PlacementContactTitle { get; set; }
		public string PlacementContactFirstName { get; set; }
		public string PlacementContactMiddleName { get; set; }
		public string PlacementContactLastName { get; set; }
		public PlacementSource? PlacementRecordType { get; set; }
		public int? PlacementJobFunctionListItemId { get; set; }
		public bool HasOwners { get; set; }
		public bool HasActivePlacements { get; set; }
		public bool HasPersonSubmissions { get; set; }
		public bool HasSources { get; set; }
		public bool HasReferences { get; set; }
		public bool HasJobCvScans { get; set; }
		public int OtherUrlCount { get; set; }

		public bool HasWarning
		{
			// Whitespace-only warning text still counts as a warning, because only null and empty
			// strings are treated as no warning.
			get { return !string.IsNullOrEmpty(WarningText); }
		}

		public string PlacementIndustryName { get; set; }

		public string CurrentEmployerName
		{
			// The linked company name takes priority over the placement company name. An empty but
			// non-null linked name still wins, because ?? only skips null.
			get { return LinkedCompanyName ?? PlacementCompanyName; }
		}

		public bool IsEmployerContact
		{
			get { return LinkedCompanyId != null; }
		}

		/// <summary>
		/// True when at least one inactive date is set and today falls within the range; an unset
		/// start counts as the earliest date and an unset end as the latest.
		/// </summary>
		public bool IsCurrentlyInactive
		{
			get
			{
				// Start and end are compared with their time part. The exclusion checks below
				// truncate their dates with .Date.
				return (
							(InactiveStartDate != null || InactiveEndDate != null)
							&& (InactiveStartDate ?? DateTime.MinValue) <= DateTime.Today
							&& (InactiveEndDate ?? DateTime.MaxValue) >= DateTime.Today
						);
			}
		}

		public int? CurrentJobOfferId { get; set; }
		public bool HasTradeDetails { get; set; }

		public int? SubmissionJobId { get; set; }
		public int? SubmissionId { get; set; }
		public int? InterviewJobId { get; set; }
		public int? InterviewId { get; set; }
		public int? JobOfferJobId { get; set; }
		public int? JobOfferId { get; set; }

		public bool IsCurrentlyExcludedFromRecruitment
		{
			get
			{
				// If both dates are unset, the range runs from MinValue to MaxValue and covers
				// every day. So any status other than Normal with no dates reads as currently
				// excluded, while IsCurrentlyInactive would be false for the same dates.
				return RecruitmentExclusionStatus != RecruitmentExclusionStatus.Normal
					&& (InactiveStartDate ?? DateTime.MinValue).Date <= DateTime.Today
					&& (InactiveEndDate ?? DateTime.MaxValue).Date >= DateTime.Today;
			}
		}

		public bool IsFutureExcludedFromRecruitment
		{
			get
			{
				// Only a start date strictly after today counts, and the end date is ignored. For
				// example, a start of tomorrow gives true here and false from
				// IsCurrentlyExcludedFromRecruitment.
				return RecruitmentExclusionStatus != RecruitmentExclusionStatus.Normal
					&& InactiveStartDate.HasValue && InactiveStartDate.Value.Date > DateTime.Today;
			}
		}

		public override string RecordName
		{
			get
			{
				return Name;
			}
		}

		public override string RecordDescription
		{
			get
			{
				return TypeName;
			}
		}

		[Ixledor.Common.Lib.Attributes.DataAdaptor(DtoType = typeof(Ixledor.Dramevio.DataTransferObjects.RecordImageDtoConvertible), Prefix = "PlacementCompany")]
		public RecordImagePermissionGroup PlacementCompanyRecordImagePermissionGroup { get; set; }
		public bool IsPlaced { get; set; }
		public int? PlacementCompanyStatusListItemId { get; set; }
		public int? PlacementCompanyStatusColour { get; set; }

		public string PlacementCompanyInitials
		{
			get
			{
				// Returns only the first character, so "Blue Harbour" gives "B". A null or empty
				// name gives null instead of throwing on [0].
				if (!string.IsNullOrEmpty(PlacementCompanyName))
				{
					return PlacementCompanyName[0].ToString();
				}
				else
				{
					return null;
				}
			}
		}

		public WorkLocationArrangement? PlacementWorkArrangement { get; set; }
	}
}
