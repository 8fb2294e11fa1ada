using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataAccessObjects
{
    public interface IFeedbackSelectDto
    {
            /// <summary>
        /// The table and record id pairs identify which record a feedback row belongs to; names
        /// alone do not say which table each id refers to.
        /// </summary>
        int CallingContextTableId { get; set; }
        int SourceTableId { get; set; }
        int SourceRecordId { get; set; }
        int? FeedbackCompanyContactId { get; set; }
        int? DefaultContactId { get; set; }
        /// <summary>
        /// Ratings are nullable, so a missing rating stays null instead of being read as zero.
        /// </summary>
        decimal? ContactFeedbackRating { get; set; }
        decimal? ApplicantFeedbackRating { get; set; }
        string ApplicantFeedback { get; set; }
        string ContactFeedback { get; set; }
        int TableId { get; set; }
        int? RecordId { get; set; }
        string JobTitle { get; set; }
        string CompanyName { get; set; }
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        int ContactPersonId { get; set; }
        string ApplicantFirstName { get; set; }
        string ApplicantLastName { get; set; }
        int ApplicantId { get; set; }
        /// <summary>
        /// The image fields are all nullable because an applicant or contact may have no image;
        /// check these before building any image reference.
        /// </summary>
        DateTime? ApplicantImageDateTime { get; set; }
        int? ApplicantImageDocumentFileId { get; set; }
        int? ApplicantImageDocumentId { get; set; }
        int? ApplicantImageRecordId { get; set; }
        int? ApplicantImageTableId { get; set; }
        int? ApplicantImagePermissionGroupId { get; set; }
        DateTime? ContactImageDateTime { get; set; }
        int? ContactImageDocumentFileId { get; set; }
        int? ContactImageDocumentId { get; set; }
        int? ContactImageRecordId { get; set; }
        int? ContactImageTableId { get; set; }
        int? ContactImagePermissionGroupId { get; set; }
}
}
