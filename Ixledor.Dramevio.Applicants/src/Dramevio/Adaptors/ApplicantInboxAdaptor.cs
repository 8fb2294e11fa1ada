/*
 * Converts applicant inbox entries between the select DTO, the plain DTO and the ApplicantInbox
 * business object. The select path builds the fullest object. It casts status and nullable codes
 * to enums, groups the image columns into a RecordImage, and deserialises the JSON Payload into
 * Inbox while keeping the raw Payload. The DTO path fills only the core person, status and name
 * fields. Mapping back to a DTO adds the notification user ids and a message built from the
 * business object at that moment.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Adaptors
{
    public class ApplicantInboxAdaptor : CommonWorkspaceAdaptor<IApplicantInbox, IApplicantInboxSelectDto, IApplicantInboxDto>
    {
        public override IApplicantInbox CreateBusinessObject(IApplicantInboxSelectDto item)
        {
            // item must not be null, since reading its first member would throw. RegistrationType
            // and ImageTableId keep null as null and cast any other value to the enum. RecordImage
            // is always created, even when every image column is null.
            return new ApplicantInbox()
            {
                // IApplicantInbox
                InboundPersonId = item.InboundPersonId,
                PersonId = item.PersonId,
                Payload = item.Payload,
                Status = (ApplicantInboxStatus)item.Status,
                ProcessUserId = item.ProcessUserId,
                ProcessByUserFirstName = item.ProcessByUserFirstName,
                ProcessByUserLastName = item.ProcessByUserLastName,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                // IApplicantInboxSelectDto
                RegistrationType = item.RegistrationType != null ? (RegistrationType?)item.RegistrationType : null,
                ContactId = item.ContactId,
                RecordImage = new RecordImage()
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = item.ImageTableId != null ? (DramevioTableId?)item.ImageTableId : null
                },
                // IApplicantInboxApplicant
                Inbox = JsonConvertHelper.Deserialise<ApplicantInboxApplicant>(item.Payload),
                // StatusColour
                StatusColour = item.StatusColour
            };
        }

        public override IApplicantInbox CreateBusinessObjectFromDto(IApplicantInboxDto item)
        {
            // Only the core fields are mapped. Processing user names, RegistrationType, ContactId,
            // RecordImage, Inbox and StatusColour stay at their defaults, so the Payload is
            // carried but not deserialised here.
            return new ApplicantInbox()
            {
                InboundPersonId = item.InboundPersonId,
                PersonId = item.PersonId,
                Payload = item.Payload,
                Status = (ApplicantInboxStatus)item.Status,
                ProcessUserId = item.ProcessUserId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
            };
        }

        public override IApplicantInboxDto CreateDataTransferObject(IApplicantInbox item)
        {
            // Status is narrowed to a byte. NotifyMessage is worked out by ApplicantInboxHelper
            // from the item at conversion time. CreateBusinessObjectFromDto reads neither
            // NotifyUserIds nor NotifyMessage, so neither survives a round trip back to the
            // business object.
            return new ApplicantInboxDto()
            {
                // IApplicantInbox
                InboundPersonId = item.InboundPersonId,
                PersonId = item.PersonId,
                Payload = item.Payload,
                Status = (byte)item.Status,
                ProcessUserId = item.ProcessUserId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                NotifyUserIds = item.NotifyUserIds,
                NotifyMessage = ApplicantInboxHelper.GetNotificationMessage(item)
            };
        }
    }
}
