using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class PersonCvMarketingDataSelectDto : IPersonCvMarketingDataSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public string PersonData { get; set; }

        /// <inheritdoc />
        public string PersonExclusionData { get; set; }

        /// <inheritdoc />
        public string PlacementData { get; set; }

        /// <inheritdoc />
        public string RelationshipData { get; set; }

        /// <inheritdoc />
        public string RebateData { get; set; }

        /// <inheritdoc />
        public string InterviewData { get; set; }

        /// <inheritdoc />
        public string JobOfferData { get; set; }

        /// <inheritdoc />
        public string SubmissionData { get; set; }

        /// <inheritdoc />
        public string CvDocumentData { get; set; }

        /// <inheritdoc />
        public string CommunicationData { get; set; }

        /// <inheritdoc />
        public string MarketingPreferenceData { get; set; }

        #endregion
    }
}
