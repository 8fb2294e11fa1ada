namespace Ixledor.Dramevio.Interfaces.Common
{
    public interface IPersonCvMarketingDataSelectDto
    {
            /// <inheritdoc />
        string PersonData { get; set; }
        /// <inheritdoc />
        string CommunicationData { get; set; }
        /// <inheritdoc />
        string MarketingPreferenceData { get; set; }
        /// <inheritdoc />
        string PersonExclusionData { get; set; }
        /// <inheritdoc />
        string PlacementData { get; set; }
        /// <inheritdoc />
        string RelationshipData { get; set; }
        /// <inheritdoc />
        string RebateData { get; set; }
        /// <inheritdoc />
        string InterviewData { get; set; }
        /// <inheritdoc />
        string JobOfferData { get; set; }
        /// <inheritdoc />
        string SubmissionData { get; set; }
        /// <inheritdoc />
        string CvDocumentData { get; set; }
}
}
