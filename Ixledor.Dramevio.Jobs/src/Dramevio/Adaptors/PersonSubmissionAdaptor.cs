/*
 * Converts person submissions between three shapes: a read-side select record carrying joined
 * display data, the business object, and a write-side transfer record. CreateBusinessObject copies
 * every flat field of the select record and then builds two child collections from XML text held
 * in that record. CreateBusinessObjectFromDto and CreateDataTransferObject carry the same twenty
 * editable fields in opposite directions, turning numeric codes into enums on the way in and back
 * into byte or int on the way out. No state is shared, so the methods can be called in any order,
 * and each one builds a fresh object from its argument alone.
 */
namespace Ixledor.Dramevio.Adaptors
{
    #region Using Directives
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;

    using Ixledor.Common.Adaptors;
    using Ixledor.Common.DataProxies;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.Placements;
    #endregion

    /// <summary>
    /// The Person Submission Adaptor.
    /// </summary>
    public class PersonSubmissionAdaptor : CommonWorkspaceAdaptor<IPersonSubmission, IPersonSubmissionSelectDto, IPersonSubmissionDto>
    {

        /// <summary>
        /// Create a Person Submission Business object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmissionSelectDto data transfer object
        /// </param>
        /// <returns>
        /// A Person Submission Business object.
        /// </returns>
        public override IPersonSubmission CreateBusinessObject(IPersonSubmissionSelectDto item)
        {
            // The record's Id becomes PersonSubmissionId, and StatusSystemType becomes Status, so
            // the names differ across this mapping. Enum casts from numeric codes do not check
            // their range: an unknown code becomes an undefined enum value and raises no error.
            // Casts to nullable enums keep null, so a missing PaymentInterval stays null.
            // StatusListItemId is the exception: GetValueOrDefault turns a null into 0. WorkType
            // passes through int first because the source value is cast before conversion to the
            // target enum.
            IPersonSubmission personSubmission =
                new PersonSubmission 
                    {
                        JobId = item.JobId,
                        PersonId = item.PersonId,
                        CompanyContactId = item.CompanyContactId,
                        Notes = item.Notes,
                        Payment = item.Payment,
                        PaymentInterval = (ChargePaymentInterval?)item.PaymentInterval,
                        JobTitle = item.JobTitle,
                        OriginalRecordType = (PersonSubmissionLevelRecordType)item.OriginalRecordType,
                        Likelihood = item.Likelihood,
                        StartDate = item.StartDate,
                        EndDate = item.EndDate,
                        SuppliedByTableId = (DramevioTableId?)item.SuppliedByTableId,
                        SuppliedByRecordId = item.SuppliedByRecordId,
                        SuppliedDateTime = item.SuppliedDateTime,
                        RespondedUserId = item.RespondedUserId,
                        RespondedDateTime = item.RespondedDateTime,
                        RecordSourceId = item.RecordSourceId,
                        SourceTableId = (DramevioTableId?)item.SourceTableId,
                        SourceRecordId = item.SourceRecordId,
                        MediaChannelListItemId = item.MediaChannelListItemId,
                        CvMarketingEventId = item.CvMarketingEventId,
                        PersonSubmissionId = item.Id,
                        StatusListItemId = item.StatusListItemId.GetValueOrDefault(),
                        PersonTitle = item.PersonTitle,
                        PersonFirstName = item.PersonFirstName,
                        PersonMiddleName = item.PersonMiddleName,
                        PersonLastName = item.PersonLastName,
                        ContactTitle = item.ContactTitle,
                        ContactFirstName = item.ContactFirstName,
                        ContactMiddleName = item.ContactMiddleName,
                        ContactLastName = item.ContactLastName,
                        CompanyContactJobTitle = item.CompanyContactJobTitle,
                        CompanyId = item.CompanyId,
                        CompanyName = item.CompanyName,
                        HasResponded = item.HasResponded,
                        StatusName = item.StatusName,
                        StatusColour = item.StatusColour,
                        SuppliedByPersonTitle = item.SuppliedByPersonTitle,
                        SuppliedByPersonFirstName = item.SuppliedByPersonFirstName,
                        SuppliedByPersonMiddleName = item.SuppliedByPersonMiddleName,
                        SuppliedByPersonLastName = item.SuppliedByPersonLastName,
                        SuppliedByCompanyName = item.SuppliedByCompanyName,
                        CvSubmittedUserFirstName = item.CvSubmittedUserFirstName,
                        CvSubmittedUserLastName = item.CvSubmittedUserLastName,
                        RespondedUserFirstName = item.RespondedUserFirstName,
                        RespondedUserLastName = item.RespondedUserLastName,
                        WorkType = (WorkType)(int)item.WorkType,
                        JobOfferCount = item.JobOfferCount,
                        InterviewCount = item.InterviewCount,
                        IsRetained = item.IsRetained,
                        SourceName1 = item.SourceName1,
                        SourceName2 = item.SourceName2,
                        WarningCount = item.WarningCount,
                        RestrictionCount = item.RestrictionCount,
                        Status = (PersonSubmissionLevelStatus)item.StatusSystemType,
                        AgreementSource = (PersonSubmissionAgreementSource?)item.AgreementSource,
                        AgreementComment = item.AgreementComment,
                        AgreementStatus = (PersonSubmissionAgreementStatus?)item.AgreementStatus,
                        AgreementDocumentFileId = item.AgreementDocumentFileId,
                        SubmissionCount = item.SubmissionCount,
                        IsActive = item.IsActive,
                        IsInterviewRequested = item.IsInterviewRequested,
                        LatestInterviewDateTime = item.LatestInterviewDateTime,
                        CompanyContactDefaultTelephone = item.CompanyContactDefaultTelephone,
                        CompanyContactDefaultEmail = item.CompanyContactDefaultEmail,
                        DefaultTelephone = item.DefaultTelephone,
                        DefaultEmail = item.DefaultEmail,
                        CompanyContactStatusListItemId = item.CompanyContactStatusListItemId,
                        CompanyContactStatusName = item.CompanyContactStatusName,
                        CompanyContactStatusColour = item.CompanyContactStatusColour,
                        JobStatusListItemId = item.JobStatusListItemId,
                        JobStatusName = item.JobStatusName,
                        JobStatusColour = item.JobStatusColour,
                        PersonStatusListItemId = item.PersonStatusListItemId,
                        PersonStatusName = item.PersonStatusName,
                        PersonStatusColour = item.PersonStatusColour,
                        PlacementId = item.PlacementId,
                        IsAssociatedJobOpen = item.IsAssociatedJobOpen,
                        ReminderDateTime = item.ReminderDateTime,
                        ReminderId = item.ReminderId
                    };

            // SubmissionLevels and PostedDocuments are the only members not copied one to one.
            // They are set after construction by handing the XML strings of the select record to
            // XmlDataHelper.MapXmlData, which yields typed child items for each collection.
            personSubmission.SubmissionLevels = XmlDataHelper.MapXmlData<IPersonSubmissionLevel>(item.SubmissionLevelData);
            personSubmission.PostedDocuments = XmlDataHelper.MapXmlData<IDocument>(item.PostingHistoryDocumentData);

            // The object is returned through its interface, so callers see IPersonSubmission
            // rather than the concrete PersonSubmission.
            return personSubmission;
        }

        /// <summary>
        /// Create a Person Submission Business object from a Person Submission Data Transfer object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmissionDto Data Transfer object.
        /// </param>
        /// <returns>
        /// A Person Submission Business object.
        /// </returns>
        public override IPersonSubmission CreateBusinessObjectFromDto(IPersonSubmissionDto item)
        {
            // Only the twenty editable fields of the write record are copied here. Display data is
            // not assigned, including names, status names and colours, counts, contact details and
            // the child collections, and neither are PersonSubmissionId, SourceTableId,
            // SourceRecordId or MediaChannelListItemId. A null StatusListItemId becomes 0. For
            // example, a record with no status is read back with StatusListItemId 0, not null.
            return new PersonSubmission
                       {
                           JobId = item.JobId,
                           PersonId = item.PersonId,
                           CompanyContactId = item.CompanyContactId,
                           Notes = item.Notes,
                           Payment = item.Payment,
                           PaymentInterval = (ChargePaymentInterval?)item.PaymentInterval,
                           JobTitle = item.JobTitle,
                           OriginalRecordType = (PersonSubmissionLevelRecordType)item.OriginalRecordType,
                           Likelihood = item.Likelihood,
                           StartDate = item.StartDate,
                           EndDate = item.EndDate,
                           SuppliedByTableId = (DramevioTableId?)item.SuppliedByTableId,
                           SuppliedByRecordId = item.SuppliedByRecordId,
                           SuppliedDateTime = item.SuppliedDateTime,
                           RespondedUserId = item.RespondedUserId,
                           RespondedDateTime = item.RespondedDateTime,
                           RecordSourceId = item.RecordSourceId,
                           CvMarketingEventId = item.CvMarketingEventId,
                           StatusListItemId = item.StatusListItemId.GetValueOrDefault(),
                           IsInterviewRequested = item.IsInterviewRequested
                       };
        }

        /// <summary>
        /// Create a Submission Data Transfer object from a Submission Business object.
        /// </summary>
        /// <param name="item">
        /// IPersonSubmission Business object.
        /// </param>
        /// <returns>
        /// A Submission Data Transfer object.
        /// </returns>
        public override IPersonSubmissionDto CreateDataTransferObject(IPersonSubmission item)
        {
            // Mirrors CreateBusinessObjectFromDto field for field, casting enums back to their
            // stored numeric types: byte for PaymentInterval and OriginalRecordType, and int for
            // SuppliedByTableId. Nullable enums stay null after the cast. StatusListItemId is
            // copied as it stands, so a status that was null before the business object existed is
            // written out as 0. Read-only display values and child collections are not written, so
            // a change to them on the business object has no effect on the transfer record.
            return new PersonSubmissionDto
                       {
                           JobId = item.JobId,
                           PersonId = item.PersonId,
                           CompanyContactId = item.CompanyContactId,
                           Notes = item.Notes,
                           Payment = item.Payment,
                           PaymentInterval = (byte?)item.PaymentInterval,
                           JobTitle = item.JobTitle,
                           OriginalRecordType = (byte)item.OriginalRecordType,
                           Likelihood = item.Likelihood,
                           StartDate = item.StartDate,
                           EndDate = item.EndDate,
                           SuppliedByTableId = (int?)item.SuppliedByTableId,
                           SuppliedByRecordId = item.SuppliedByRecordId,
                           SuppliedDateTime = item.SuppliedDateTime,
                           RespondedUserId = item.RespondedUserId,
                           RespondedDateTime = item.RespondedDateTime,
                           RecordSourceId = item.RecordSourceId,
                           CvMarketingEventId = item.CvMarketingEventId,
                           StatusListItemId = item.StatusListItemId,
                           IsInterviewRequested = item.IsInterviewRequested
                       };
        }
    }
}
