/*
 * Maps feedback query rows to Feedback business objects and back, and converts a sequence of rows
 * into a list. The read path turns the flat row into a feedback object plus two nested image
 * permission groups, one for the applicant and one for the contact. The write path produces a flat
 * FeedbackSelectDto with only the feedback, record, contact and applicant fields. Callers use the
 * static methods directly, and nothing is kept between calls.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Static mapper with no base class; integer table ids are cast straight to DramevioTableId
    /// with no range check, so an unknown number gives an undefined enum value and not an error.
    /// </summary>
    public static class FeedbackAdaptor
    {
        public static IFeedback ToFeedback(IFeedbackSelectDto dto)
        {
            // Both image groups and their RecordImage objects are built on every call, even when
            // the row has no image data, so callers can read a group without checking the group
            // itself for null. The nullable casts on the image table ids let a missing id stay
            // null instead of becoming an enum value.
            return new Feedback
            {
                CallingContextTableId = (DramevioTableId)dto.CallingContextTableId,
                SourceTableId = (DramevioTableId)dto.SourceTableId,
                SourceRecordId = dto.SourceRecordId,
                FeedbackCompanyContactId = dto.FeedbackCompanyContactId,
                DefaultContactId = dto.DefaultContactId,
                ContactFeedbackRating = dto.ContactFeedbackRating,
                ApplicantFeedbackRating = dto.ApplicantFeedbackRating,
                ApplicantFeedback = dto.ApplicantFeedback,
                ContactFeedback = dto.ContactFeedback,
                TableId = (DramevioTableId)dto.TableId,
                RecordId = dto.RecordId,
                JobTitle = dto.JobTitle,
                CompanyName = dto.CompanyName,
                ContactTitle = dto.ContactTitle,
                ContactFirstName = dto.ContactFirstName,
                ContactMiddleName = dto.ContactMiddleName,
                ContactLastName = dto.ContactLastName,
                ContactPersonId = dto.ContactPersonId,
                ApplicantFirstName = dto.ApplicantFirstName,
                ApplicantLastName = dto.ApplicantLastName,
                ApplicantId = dto.ApplicantId,
                ApplicantRecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = dto.ApplicantImageDateTime,
                        ImageDocumentFileId = dto.ApplicantImageDocumentFileId,
                        ImageDocumentId = dto.ApplicantImageDocumentId,
                        ImageRecordId = dto.ApplicantImageRecordId,
                        ImageTableId = (DramevioTableId?)dto.ApplicantImageTableId
                    },
                    ImagePermissionGroupId = dto.ApplicantImagePermissionGroupId
                },
                ContactRecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = dto.ContactImageDateTime,
                        ImageDocumentFileId = dto.ContactImageDocumentFileId,
                        ImageDocumentId = dto.ContactImageDocumentId,
                        ImageRecordId = dto.ContactImageRecordId,
                        ImageTableId = (DramevioTableId?)dto.ContactImageTableId
                    },
                    ImagePermissionGroupId = dto.ContactImagePermissionGroupId,
                }
            };
        }

        /// <summary>
        /// Each table id enum is written back as its int value, so an undefined number read in by
        /// ToFeedback goes back out unchanged.
        /// </summary>
        public static IFeedbackSelectDto ToFeedbackDto(IFeedback item)
        {
            // The concrete row type comes from the DataAccessObjects namespace and is named in
            // full. The applicant and contact image groups are not written, so a feedback turned
            // into a row and back gets groups built from the row's default image fields.
            return new Ixledor.Dramevio.DataAccessObjects.FeedbackSelectDto
            {
                CallingContextTableId = (int)item.CallingContextTableId,
                SourceTableId = (int)item.SourceTableId,
                SourceRecordId = item.SourceRecordId,
                FeedbackCompanyContactId = item.FeedbackCompanyContactId,
                DefaultContactId = item.DefaultContactId,
                ContactFeedbackRating = item.ContactFeedbackRating,
                ApplicantFeedbackRating = item.ApplicantFeedbackRating,
                ApplicantFeedback = item.ApplicantFeedback,
                ContactFeedback = item.ContactFeedback,
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                JobTitle = item.JobTitle,
                CompanyName = item.CompanyName,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                ContactPersonId = item.ContactPersonId,
                ApplicantFirstName = item.ApplicantFirstName,
                ApplicantLastName = item.ApplicantLastName,
                ApplicantId = item.ApplicantId
            };
        }

        /// <summary>
        /// Builds a new list in the input's order with one Feedback per row. An empty sequence
        /// gives an empty list, and a null sequence throws when the foreach starts.
        /// </summary>
        public static List<IFeedback> ToFeedbackList(IEnumerable<IFeedbackSelectDto> items)
        {
            var result = new List<IFeedback>();
            foreach (var item in items)
            {
                result.Add(ToFeedback(item));
            }
            return result;
        }
    }
}
