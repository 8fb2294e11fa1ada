/*
 * Holds one row of feedback data as plain settable properties implementing IFeedbackSelectDto. It
 * combines source and context ids, contact and applicant ratings and text, job and company names,
 * and image reference fields for both the applicant and the contact.
 */
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using System;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class FeedbackSelectDto : IFeedbackSelectDto
    {
        public FeedbackSelectDto()
        {
        }

        public int CallingContextTableId { get; set; }

        public int SourceTableId { get; set; }

        public int SourceRecordId { get; set; }

        /// <summary>
        /// Nullable ids can carry an absent value as null. Non-nullable ids such as TableId always
        /// hold a number, which is zero when nothing sets them.
        /// </summary>
        public int? FeedbackCompanyContactId { get; set; }

        public int? DefaultContactId { get; set; }

        /// <summary>
        /// Ratings are nullable decimals, so an unrated side can be told apart from a rating of
        /// zero.
        /// </summary>
        public decimal? ContactFeedbackRating { get; set; }

        public decimal? ApplicantFeedbackRating { get; set; }

        public string ApplicantFeedback { get; set; }

        public string ContactFeedback { get; set; }

        public int TableId { get; set; }

        public int? RecordId { get; set; }

        public string JobTitle { get; set; }

        public string CompanyName { get; set; }

        public string ContactTitle { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactMiddleName { get; set; }

        public string ContactLastName { get; set; }

        public int ContactPersonId { get; set; }

        public string ApplicantFirstName { get; set; }

        public string ApplicantLastName { get; set; }

        public int ApplicantId { get; set; }

        /// <summary>
        /// Each image field is nullable, so an applicant or contact without image data can leave
        /// the whole group empty.
        /// </summary>
        public DateTime? ApplicantImageDateTime { get; set; }

        public int? ApplicantImageDocumentFileId { get; set; }

        public int? ApplicantImageDocumentId { get; set; }

        public int? ApplicantImageRecordId { get; set; }

        public int? ApplicantImageTableId { get; set; }

        public DateTime? ContactImageDateTime { get; set; }

        public int? ContactImageDocumentFileId { get; set; }

        public int? ContactImageDocumentId { get; set; }

        public int? ContactImageRecordId { get; set; }

        public int? ContactImageTableId { get; set; }

        public int? ApplicantImagePermissionGroupId { get; set; }

        public int? ContactImagePermissionGroupId { get; set; }
    }
}
