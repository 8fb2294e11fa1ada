/*
 * Carries counts of submissions, placements, interviews, job offers and spoken comments for one
 * main record. It adds a derived total across the three placement kinds.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BaseMainRecordStatistics : CommonDataTransferObject, IBaseMainRecordStatistics
    {
        #region Public Methods

        public int SubmissionSentCount { get; set; }
        public int SubmissionMarketedCount { get; set; }
        public int PlacementPermanentCount { get; set; }
        public int PlacementContractCount { get; set; }
        public int PlacementTemporaryCount { get; set; }
        public int InterviewsCancelledCount { get; set; }
        public int JobOfferCount { get; set; }
        public int JobOfferPersonCount { get; set; }
        public int InterviewsArrangedCount { get; set; }
        public int CommentSpokenCount { get; set; }
        public int TotalPlacementCount { get
                {
                    // Summed again on every read from the permanent, contract and temporary counts
                    // only. For example, 2 + 1 + 3 gives 6, and offers and interviews do not count
                    // toward it.
                    return PlacementPermanentCount + PlacementContractCount + PlacementTemporaryCount;
                } }

        #endregion

    }
}
