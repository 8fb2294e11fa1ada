using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// The data needed to build an interview email.
    /// </summary>
    public class InterviewEmailDataSelectDto : CommonDataTransferObject, IInterviewEmailDataSelectDto
    {
        /// <summary>
        /// The company name shown in the email.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Delimited resulting records:
        /// DramevioRecordImage, ContactId
        /// 
        /// These are records linked to the interview record and also the person
        /// receiving the email.
        /// </summary>
        public string RecipientContactData { get; set; }

        /// <summary>
        /// This is intended for Candidate or Applicant.
        /// </summary>
        /// <remarks>
        /// Contact is not included.
        /// </remarks>
        public string PersonData { get; set; }

        /// <summary>
        /// The title of the job the interview is for.
        /// </summary>
        public string JobTitle { get; set; }
    }
}
