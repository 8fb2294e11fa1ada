/*
 * Holds the state of one submission record at its own level, ThisSubmissionLevel, fixed by the
 * constructor, next to the person's current highest level and entity number. Derived properties
 * compare the two levels through DramevioEnumConverter comparison values and entity numbers,
 * deciding whether this record has been progressed or superseded. SubmissionStatusType and
 * SubmissionHighestLevelStatusType pick a single status by checking rules in a fixed order, so the
 * first match wins. SubmissionLanguageNames reads these values through ISubmissionLevelStatusData
 * to build display text.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Helpers;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class SubmissionLevelStatusData: ISubmissionLevelStatusData
	{
		public SubmissionLevelStatusData(PersonSubmissionLevelRecordType thisSubmissionLevel)
		{
			this.ThisSubmissionLevel = thisSubmissionLevel;
		}

		public bool IsProgressed
		{
			get
			{
				// Progressed means a higher level now exists, compared by DramevioEnumConverter's
				// comparison value rather than enum order, or a later entity number at the same
				// level has superseded this one.
				return DramevioEnumConverter.GetSubmissionComparisonLevelValue(this.ThisSubmissionLevel) < DramevioEnumConverter.GetSubmissionComparisonLevelValue(CurrentPersonSubmissionLevelType) || HasBeenSuperseded;
			}
		}

		/// <summary>
		/// If either entity number is null the result is false. For example, this record at 1 with
		/// the current at 2 gives true.
		/// </summary>
		public virtual bool HasBeenSuperseded
		{
			get { return CurrentEntityNumber != null && ThisEntityNumber != null ? CurrentEntityNumber > ThisEntityNumber : false; }
		}

		public bool IsHighestLevelCurrent
		{
			get
			{
				return ThisSubmissionLevel == CurrentPersonSubmissionLevelType;
			}
		}

		/// <summary>
		/// Placement comes first and is set by any non-null PlacementId, including 0, unlike
		/// IsPlaced, which needs a value above 0. A closed job comes next, before any progression
		/// rule.
		/// </summary>
		public SubmissionHighestLevelStatusType SubmissionHighestLevelStatusType
		{
			get
			{
				if (PlacementId != null || CurrentPersonSubmissionLevelType == PersonSubmissionLevelRecordType.Placement)
				{
					return SubmissionHighestLevelStatusType.Placed;
				}
				if (!IsAssociatedJobOpen)
				{
					return SubmissionHighestLevelStatusType.JobClosed;
				}

				if (DramevioEnumConverter.GetSubmissionComparisonLevelValue(CurrentPersonSubmissionLevelType) > DramevioEnumConverter.GetSubmissionComparisonLevelValue(this.ThisSubmissionLevel))
				{
					return IsHighestLevelDraft ? SubmissionHighestLevelStatusType.ProgressedWithUnsentDraft : SubmissionHighestLevelStatusType.ProgressedWithSentData;
				}

				// A later entity number at the same interview or offer level counts as progressed;
				// if either number is null, the lifted less-than comparison is false.
				if ((ThisSubmissionLevel == PersonSubmissionLevelRecordType.Offer || ThisSubmissionLevel == PersonSubmissionLevelRecordType.Interview)
					&& ThisEntityNumber < CurrentEntityNumber)
				{
					return SubmissionHighestLevelStatusType.ProgressedWithUnsentDataForLaterEntityNumber;
				}

				return SubmissionHighestLevelStatusType.CurrentStatus;
			}
		}

		/// <summary>
		/// Draft takes priority over the active flag, so a draft highest level reports Draft even
		/// when IsHighestLevelActive is true.
		/// </summary>
		public HighestLevelStatusIndicator HighestLevelStatusIndicator
		{
			get
			{
				if (!IsHighestLevelDraft && IsHighestLevelActive)
				{
					return HighestLevelStatusIndicator.Active;
				}
				else if (IsHighestLevelDraft)
				{
					return HighestLevelStatusIndicator.Draft;
				}
				else if (IsHighestLevelActive == false)
				{
					return HighestLevelStatusIndicator.Inactive;
				}

				return HighestLevelStatusIndicator.Active;

			}
		}

		public PersonSubmissionLevelRecordType CurrentPersonSubmissionLevelType { get; set; }

		public bool IsAssociatedJobOpen { get; set; }

		public bool IsHighestLevelActive { get; set; }

		public int? PlacementId { get; set; }

		public bool IsPlaced => PlacementId > 0;

		public virtual PersonSubmissionLevelRecordType ThisSubmissionLevel { get; }

		public SubmissionPostingStatus? CurrentPersonSubmissionLevelSendStatus { get; set; }

		public bool IsActive { get; set; }

		public bool IsDraft { get; set; }

		public PlacementCalculatedStatus PlacementCalculatedStatus { get; set; }

		public int? ThisEntityNumber { get; set; }

		public int? CurrentEntityNumber { get; set; }

		public string CurrentStatusName { get; set; }

		public string HighestLevelStatusName { get; set; }

		public bool IsHighestLevelDraft { get; set; }

		public SubmissionStatusType SubmissionStatusType
		{
			get
			{
				// JobClosed applies only to an active, non-placement record that is still the
				// current highest level and not superseded.
				if (!IsProgressed 
					&& IsHighestLevelCurrent 
					&& !IsAssociatedJobOpen 
					&& IsActive
					&& ThisSubmissionLevel != PersonSubmissionLevelRecordType.Placement)
				{
					return SubmissionStatusType.JobClosed;
				}
				if (DramevioEnumConverter.GetSubmissionComparisonLevelValue(CurrentPersonSubmissionLevelType) > DramevioEnumConverter.GetSubmissionComparisonLevelValue(ThisSubmissionLevel))
				{
					return SubmissionStatusType.Progressed;
				}

				// Supersession by a later entity number counts only for interview and offer here.
				// Other levels with a higher current entity number fall through to Draft or
				// CurrentStatus.
				if ((ThisSubmissionLevel == PersonSubmissionLevelRecordType.Interview 
					|| ThisSubmissionLevel == PersonSubmissionLevelRecordType.Offer)
					&& HasBeenSuperseded)
				{
					return SubmissionStatusType.Progressed;
				}
				if (IsDraft)
				{
					return SubmissionStatusType.Draft;
				}

				return SubmissionStatusType.CurrentStatus;
			}
		}
	}
}
