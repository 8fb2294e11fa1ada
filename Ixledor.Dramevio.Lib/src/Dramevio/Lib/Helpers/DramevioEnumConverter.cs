/*
 * Translates a PersonSubmissionLevelRecordType into three related forms: the main record section
 * for that level, the table id for its records, and an integer rank for ordering levels. Each
 * method is an independent switch with no shared state. The first two accept only the nine
 * concrete levels and throw ArgumentOutOfRangeException for anything else, including Undefined,
 * while the rank method also accepts Undefined and returns 0 for it.
 */
using System;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Lib.Helpers
{
    public static class DramevioEnumConverter
    {
        /// <summary>
        /// Each of the nine concrete levels maps to its own section, for example Placed gives
        /// Placements and Marketed gives MarketedCv.
        /// </summary>
        public static DramevioMainRecordSection SubmissionLevelToMainRecordSection(PersonSubmissionLevelRecordType submissionLevel)
        {
            switch (submissionLevel)
            {
                case PersonSubmissionLevelRecordType.Applied:
                    return DramevioMainRecordSection.Applications;
                case PersonSubmissionLevelRecordType.LongList:
                    return DramevioMainRecordSection.LongList;
                case PersonSubmissionLevelRecordType.ShortListed:
                    return DramevioMainRecordSection.ShortList;
                case PersonSubmissionLevelRecordType.CvSubmitted:
                    return DramevioMainRecordSection.CvSubmission;
                case PersonSubmissionLevelRecordType.Marketed:
                    return DramevioMainRecordSection.MarketedCv;
                case PersonSubmissionLevelRecordType.Interview:
                    return DramevioMainRecordSection.Interview;
                case PersonSubmissionLevelRecordType.JobOffer:
                    return DramevioMainRecordSection.JobOffer;
                case PersonSubmissionLevelRecordType.PrePlacement:
                    return DramevioMainRecordSection.PrePlacement;
                case PersonSubmissionLevelRecordType.Placed:
                    return DramevioMainRecordSection.Placements;
                // Undefined has no case here, so it throws like any unknown value.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Covers the same nine levels as SubmissionLevelToMainRecordSection, listed in a different
        /// order, which has no effect on the result; the first five levels map to PersonSubmission
        /// tables and Interview onward map to tables of their own.
        /// </summary>
        public static DramevioTableId SubmissionLevelToTableId(PersonSubmissionLevelRecordType submissionLevel)
        {
            switch (submissionLevel)
            {
                case PersonSubmissionLevelRecordType.Applied:
                    return DramevioTableId.PersonSubmissionApplied;
                case PersonSubmissionLevelRecordType.Marketed:
                    return DramevioTableId.PersonSubmissionCvMarketed;
                case PersonSubmissionLevelRecordType.LongList:
                    return DramevioTableId.PersonSubmissionLongList;
                case PersonSubmissionLevelRecordType.ShortListed:
                    return DramevioTableId.PersonSubmissionShortlisted;
                case PersonSubmissionLevelRecordType.CvSubmitted:
                    return DramevioTableId.PersonSubmissionCvSent;
                case PersonSubmissionLevelRecordType.Interview:
                    return DramevioTableId.Interview;
                case PersonSubmissionLevelRecordType.JobOffer:
                    return DramevioTableId.JobOffer;
                case PersonSubmissionLevelRecordType.PrePlacement:
                    return DramevioTableId.PrePlacement;
                case PersonSubmissionLevelRecordType.Placed:
                    return DramevioTableId.Placement;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns a rank from 0 to 9 so two levels can be compared as numbers, a larger number
        /// ranking higher. Marketed ranks 1, below Applied at 2, so when comparing Marketed with
        /// Applied, Applied wins even though the section mapping lists Applied first.
        /// </summary>
        public static int GetSubmissionComparisonLevelValue(PersonSubmissionLevelRecordType level)
        {
            switch (level)
            {
                case PersonSubmissionLevelRecordType.Undefined:
                    return 0;
                case PersonSubmissionLevelRecordType.Marketed:
                    return 1;
                case PersonSubmissionLevelRecordType.Applied:
                    return 2;
                case PersonSubmissionLevelRecordType.LongList:
                    return 3;
                case PersonSubmissionLevelRecordType.ShortListed:
                    return 4;
                case PersonSubmissionLevelRecordType.CvSubmitted:
                    return 5;
                case PersonSubmissionLevelRecordType.Interview:
                    return 6;
                case PersonSubmissionLevelRecordType.JobOffer:
                    return 7;
                case PersonSubmissionLevelRecordType.PrePlacement:
                    return 8;
                case PersonSubmissionLevelRecordType.Placed:
                    return 9;
                default:
                    // Unlike the other two methods, this exception names the parameter and carries
                    // the rejected value.
                    throw new ArgumentOutOfRangeException(nameof(level), level, null);
            }
        }
    }
}
