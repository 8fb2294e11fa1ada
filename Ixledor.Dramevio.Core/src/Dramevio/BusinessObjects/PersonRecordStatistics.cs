/*
 * Carries activity counts and feedback averages for one person's recruitment record. Only the
 * placement total and the attended-interview count are computed; every other value is whatever the
 * filler of the object assigns.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PersonRecordStatistics : CommonDataTransferObject, IPersonRecordStatistics
    {
        public int SubmissionSentCount { get; set; }
        public int SubmissionMarketedCount { get; set; }

        public int PlacementPermanentCount { get; set; }
        public int PlacementContractCount { get; set; }
        public int PlacementTemporaryCount { get; set; }
        /// <summary>
        /// Recomputed on every read from the three placement kinds, so it cannot drift from its
        /// parts; e.g. 2 permanent + 1 contract + 0 temporary gives 3.
        /// </summary>
        public int TotalPlacementCount => PlacementPermanentCount + PlacementContractCount + PlacementTemporaryCount;

        public int InterviewsArrangedCount { get; set; }
        public int InterviewsCancelledCount { get; set; }
        /// <summary>
        /// Returns the arranged count unchanged, so cancelled interviews are not subtracted here.
        /// </summary>
        public int InterviewsAttendedCount { get { return InterviewsArrangedCount; } }

        public int JobOfferCount { get; set; }
        public int JobOfferPersonCount { get; set; }
        public int JobOfferFromInterviewCount { get; set; }

        public int PlacementFromOffersCount { get; set; }

        public int CommentSpokenCount { get; set; }

        public int SubmissionAppliedCount { get; set; }
        public int SubmissionLonglistCount { get; set; }
        public int SubmissionShortlistCount { get; set; }

        /// <summary>
        /// These three conversion values are plain stored integers; nothing in this class derives
        /// them from the counts above.
        /// </summary>
        public int InterviewsToJobOffers { get ; set ; }
        public int SubmissionsToInterviews { get; set; }
        public int OffersToPlacement { get; set; }

        public decimal AverageInterviewFeedbackRating { get; set; }
        public decimal AveragePlacementFeedbackRating { get; set; }
        public int NumberOfInterviewFeedback { get; set; }
        public int NumberOfPlacementFeedback { get; set; }
    }
}
