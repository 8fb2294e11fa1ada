using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IInterviewEmailDataSelectDto : ICommonDataTransferObject
    {
            /// <summary>
        /// The company name shown in the email.
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// The title of the job the interview is for.
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Delimited resulting records:
        /// DramevioRecordImage, ContactId
        ///
        /// These are records linked to the interview record and also the person
        /// receiving the email.
        /// </summary>
        string RecipientContactData { get; set; }
        /// <summary>
        /// This is intended for Candidate or Applicant.
        /// </summary>
        /// <remarks>
        /// Contact is not included.
        /// </remarks>
        string PersonData { get; set; }
}
}
