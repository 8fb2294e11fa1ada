/*
 * Holds statistics for one company contact on top of the base record statistics. These cover
 * meeting and job counts by kind, average feedback ratings with their counts, conversion counts
 * between the hiring stages, and placement and rebate totals. Only the net placement value is
 * computed here; every other figure is set from outside.
 */
namespace Ixledor.Dramevio.BusinessObjects {
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

    public class CompanyContactRecordStatistics : BaseMainRecordStatistics, ICompanyContactRecordStatistics {
        public int MeetingCount { get; set; }

        public int JobPermanentCount { get; set; }

        public int JobContractCount { get; set; }

        public int JobTemporaryCount { get; set; }

        public int JobLostCount { get; set; }

        public decimal AverageInterviewFeedbackRating { get; set; }

        public decimal AverageParticipantInterviewFeedbackRating { get; set; }

        public decimal AveragePlacementFeedbackRating { get; set; }

        public decimal AverageApplicantPlacementFeedbackRating { get; set; }

        public int NumberOfInterviewFeedback { get; set; }

        public int NumberOfPlacementFeedback { get; set; }

        public int InterviewsToJobOffers { get; set; }

        public int SubmissionsToInterviews { get; set; }

        public int OffersToPlacement { get; set; }

        public decimal TotalPlacementValue { get; set; }

        public decimal TotalRebateValue { get; set; }

        public int JobRoleCount { get; set; }

        /// <summary>
        /// Computed on every read as total minus rebates: a total of 10000 with 1500 in rebates
        /// gives 8500. The result is negative when rebates exceed the total.
        /// </summary>
        public decimal ActualPlacementValue { get { return TotalPlacementValue - TotalRebateValue; } }
    }

}
