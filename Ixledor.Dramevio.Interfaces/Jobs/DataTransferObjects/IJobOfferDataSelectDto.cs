namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobOfferDataSelectDto
    {
            string ContactData { get; set; }
        /// <summary>
        /// Raw serialized data, not display text; whatever reads it must parse it in the format the
        /// data layer wrote.
        /// </summary>
        string JobData { get; set; }
        string PersonData { get; set; }
        string CurrentJobOfferData { get; set; }
        string DocumentData { get; set; }
        string PersonSubmissionData { get; set; }
        string SubmissionData { get; set; }
        string MarketedSubmissionData { get; set; }
        string MarketingEventData { get; set; }
}
}
