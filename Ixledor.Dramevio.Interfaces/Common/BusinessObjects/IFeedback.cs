using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IFeedback
    {
            /// <summary>
        /// Table id of the calling context at the time the feedback was added
        /// (Only used for determining company notes should be stamped with a company contact)
        /// </summary>
        DramevioTableId CallingContextTableId { get; set; }
        /// <summary>
        /// Table id for the source table
        /// </summary>
        DramevioTableId SourceTableId { get; set; }
        /// <summary>
        /// Record id for the source table
        /// </summary>
        int SourceRecordId { get; set; }
        /// <summary>
        /// Identifies the company contact that should be used for applicant feedback
        /// </summary>
        int? FeedbackCompanyContactId { get; set; }
        /// <summary>
        /// Identifies the default contact to use if no other contact is associated
        /// </summary>
        int? DefaultContactId { get; set; }
        /// <summary>
        /// Rating that the contact gave out of 5
        /// </summary>
        decimal? ContactFeedbackRating { get; set; }
        /// <summary>
        /// Rating that the applicant gave out of 5
        /// </summary>
        decimal? ApplicantFeedbackRating { get; set; }
        /// <summary>
        /// Feedback from the applicant
        /// </summary>
        string ApplicantFeedback { get; set; }
        /// <summary>
        /// Feedback from the contact
        /// </summary>
        string ContactFeedback { get; set; }
        /// <summary>
        /// Table id of the record associated with the feedback
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// Record id of the record associated with the feedback
        /// </summary>
        int? RecordId { get; set; }
        /// <summary>
        /// Job title for the feedback
        /// </summary>
        string JobTitle { get; set; }
        /// <summary>
        /// Company name for the feedback
        /// </summary>
        string CompanyName { get; set; }
        /// <summary>
        /// Contact title
        /// </summary>
        string ContactTitle { get; set; }
        /// <summary>
        /// Contact first name
        /// </summary>
        string ContactFirstName { get; set; }
        /// <summary>
        /// Contact middle name
        /// </summary>
        string ContactMiddleName { get; set; }
        /// <summary>
        /// Contact last name
        /// </summary>
        string ContactLastName { get; set; }
        /// <summary>
        /// Contact Id
        /// </summary>
        int ContactPersonId { get; set; }
        /// <summary>
        /// Applicant first name
        /// </summary>
        string ApplicantFirstName { get; set; }
        /// <summary>
        /// Applicant last name
        /// </summary>
        string ApplicantLastName { get; set; }
        /// <summary>
        /// Applicant Id
        /// </summary>
        int ApplicantId { get; set; }
}
}
