/*
 * Turns submission level and status data into display text by mapping enum values to the static
 * label fields, joining "level | status" pairs for the highest-level view. Every label field
 * starts out null here and must be assigned before any method is called; a null label comes out as
 * an empty part inside interpolated text. CurrentStatusText and HighestLevelText both read an
 * ISubmissionLevelStatusData and call the private SubmissionLevelName and the public
 * CalculatedStatusName for the pieces they join.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
	public static class SubmissionLanguageNames
	{
		/// <summary>
		/// Label fields shared by all callers; changing one changes the text produced by every
		/// method below.
		/// </summary>
		public static string JobClosedName;
		public static string ProgressedName;
		public static string DraftName;
		public static string SendingName;
		public static string ApplicationName;
		public static string LongListedName;
		public static string ShortlistedName;
		public static string CvSubmissionName;
		public static string InterviewName;
		public static string OfferName;
		public static string PlacedName;
		public static string ClosedName;
		public static string UpcomingName;
		public static string WorkingName;
		public static string DidNotStartName;
		public static string EndedOpenName;


		/// <summary>
		/// Placement records always show their calculated placement status; other records are
		/// mapped by SubmissionStatusType, and CurrentStatus passes through the record's own status
		/// name. Unmapped types give an empty string.
		/// </summary>
		public static string CurrentStatusText(ISubmissionLevelStatusData submissionData)
		{
			if (submissionData.ThisSubmissionLevel == PersonSubmissionLevelRecordType.Placement)
				return CalculatedStatusName(submissionData.PlacementCalculatedStatus);

			switch (submissionData.SubmissionStatusType)
			{
				case SubmissionStatusType.JobClosed:
					return JobClosedName;
				case SubmissionStatusType.Progressed:
					return ProgressedName;
				case SubmissionStatusType.CurrentStatus:
					return submissionData.CurrentStatusName;
				case SubmissionStatusType.Draft:
					return DraftName;
				case SubmissionStatusType.Sending:
					return SendingName;
				default:
					return "";
			}
		}

		public static string HighestLevelText(ISubmissionLevelStatusData submissionData)
		{
			// A placed submission short-circuits every other rule, giving for example "Placed |
			// Working".
			if (submissionData.IsPlaced)
				return $"{PlacedName} | {CalculatedStatusName(submissionData.PlacementCalculatedStatus)}";
			var jobClosed = !submissionData.IsAssociatedJobOpen;
			// A record not yet progressed shows its own level, with the entity number only when
			// above 1. For example, interview 2 on a closed job gives "Interview 2 | " followed by
			// the job-closed label, while interview 1 on an open job gives just "Interview".
			if (!submissionData.IsProgressed)
			{
				var submitLevel = SubmissionLevelName(submissionData.CurrentPersonSubmissionLevelType);
				string txt = $"{submitLevel}{(submissionData.CurrentEntityNumber > 1 ? $" {submissionData.CurrentEntityNumber}" : "")}";
				if (jobClosed) txt += " | " + JobClosedName;
				return txt;
			}

			// For progressed records, a closed job replaces the highest level's status name in the
			// second part.
			switch (submissionData.CurrentPersonSubmissionLevelType)
			{
				case PersonSubmissionLevelRecordType.Shortlist:
					return jobClosed ? $"{ShortlistedName} | {JobClosedName}" : $"{ShortlistedName} | {submissionData.HighestLevelStatusName}";

				case PersonSubmissionLevelRecordType.CVSubmission:
					return jobClosed ? $"{CvSubmissionName} | {JobClosedName}" : $"{CvSubmissionName} | {submissionData.HighestLevelStatusName}";

				case PersonSubmissionLevelRecordType.Interview:
				case PersonSubmissionLevelRecordType.Offer:
					// Only interview and offer check the draft flag and append an entity number
					// above 1; shortlist and CV submission always use HighestLevelStatusName.
					var status = submissionData.IsHighestLevelDraft ? DraftName : submissionData.HighestLevelStatusName;
					string level = (submissionData.CurrentPersonSubmissionLevelType == PersonSubmissionLevelRecordType.Interview) ? InterviewName : OfferName;
					if (submissionData.CurrentEntityNumber > 1) level += $" {submissionData.CurrentEntityNumber}";
					if (jobClosed)
						return $"{level} | {JobClosedName}";
					else
						return $"{level} | {status}";
				case PersonSubmissionLevelRecordType.Placement:
					return $"{PlacedName} | {CalculatedStatusName(submissionData.PlacementCalculatedStatus)}";
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Level names for the non-progressed path; any level not listed gives "Unknown".
		/// </summary>
		static string SubmissionLevelName(PersonSubmissionLevelRecordType recordType)
		{
			switch (recordType)
			{
				case PersonSubmissionLevelRecordType.Application:
					return ApplicationName;
				case PersonSubmissionLevelRecordType.LongList:
					return LongListedName;
				case PersonSubmissionLevelRecordType.Shortlist:
					return ShortlistedName;
				case PersonSubmissionLevelRecordType.CVSubmission:
					return CvSubmissionName;
				case PersonSubmissionLevelRecordType.Interview:
					return InterviewName;
				case PersonSubmissionLevelRecordType.Offer:
					return OfferName;
				case PersonSubmissionLevelRecordType.Placement:
					return PlacedName;
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// Cancelled maps to the did-not-start label and Ended to the closed label, and any value
		/// not listed falls through to an empty string.
		/// </summary>
		public static string CalculatedStatusName(PlacementCalculatedStatus placementCalculatedStatus)
		{
			switch (placementCalculatedStatus)
			{
				case PlacementCalculatedStatus.Cancelled:
					return DidNotStartName;
				case PlacementCalculatedStatus.Upcoming:
					return UpcomingName;
				case PlacementCalculatedStatus.Working:
					return WorkingName;
				case PlacementCalculatedStatus.EndedOpen:
					return EndedOpenName;
				case PlacementCalculatedStatus.Ended:
					return ClosedName;
			}
			return "";
		}
	}
}
