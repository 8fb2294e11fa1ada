/*
 * Turns SMS message–recipient link rows into business objects and back. CreateBusinessObject
 * builds the full object from the select DTO and adds values worked out at call time from the
 * current user: an ownership flag, the user id and the default country code. It also parses the
 * recipient list from XML. CreateBusinessObjectFromDto and CreateDataTransferObject handle a
 * narrower set of fields. Integer codes become enums on the way in and ints on the way out, and C#
 * enum casts do not check that a value is defined, so unknown codes pass through unchanged.
 */
using Ixledor.Common.Adaptors;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.Lib.MessageQueue;

namespace Ixledor.Dramevio.Adaptors
{
    internal class SmsMessageRecordLinkAdaptor : CommonWorkspaceAdaptor<ISmsMessageRecordLink, ISmsMessageRecordLinkSelectDto, ISmsMessageRecordLinkDto>
    {
        /// <summary>
        /// Maps every column of the select DTO, so the result reflects both the stored row and the
        /// user asking for it. Two calls for the same row by different users give different
        /// IsCreatedByMe and CurrentUserId values.
        /// </summary>
        public override ISmsMessageRecordLink CreateBusinessObject(ISmsMessageRecordLinkSelectDto item)
        {
            var smsMessageRecordLink = new SmsMessageRecordLink
            {
                CreatedUserId = item.CreatedUserId,
                CreatedDateTime = item.CreatedDateTime,
                SmsMessageId = item.SmsMessageId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                SmsState = (SmsState)item.SmsState,
                RecipientFirstName = item.RecipientFirstName,
                RecipientLastName = item.RecipientLastName,
                CommunicationId = item.CommunicationId,
                CommunicationLinkId = item.CommunicationLinkId,
                MessageQueueDirection = (MessageQueueDirection)item.MessageQueueDirection,
                MessageText = item.MessageText,
                IsBulk = item.IsBulk,
                RecipientCount = item.RecipientCount,
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName
            };

            // True only when the row's creator matches the user held by UserProxy at this moment.
            // For example, CreatedUserId 7 read by user 7 gives true, and read by user 9 gives
            // false.
            smsMessageRecordLink.IsCreatedByMe = item.CreatedUserId == UserProxy.User.Id;
            // The image fields sit flat on the DTO and are regrouped here into a nested permission
            // group holding a RecordImage.
            smsMessageRecordLink.RecordImagePermissionGroup = new Lib.Common.RecordImagePermissionGroup
            {
                RecordImage = new Lib.Common.RecordImage
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = item.ImageTableId.HasValue ? (Ixledor.Dramevio.Lib.Common.DramevioTableId?)item.ImageTableId.Value : null
                },
                ImagePermissionGroupId = item.ImagePermissionGroupId
            };

            // A null HasUnreadMessages becomes false rather than staying unknown.
            smsMessageRecordLink.HasUnreadMessages = item.HasUnreadMessages.GetValueOrDefault();
            smsMessageRecordLink.IsRead = item.IsRead;
            smsMessageRecordLink.CurrentUserId = UserProxy.User.Id;
            // Keeps null as null and casts only a present value to DramevioTableId, so a missing
            // sender table does not turn into table 0.
            smsMessageRecordLink.SenderTableId = item.SenderTableId.HasValue ? (Ixledor.Dramevio.Lib.Common.DramevioTableId?)item.SenderTableId.Value : null;
            smsMessageRecordLink.SenderRecordId = item.SenderRecordId;
            smsMessageRecordLink.IsSelectUserRecipient = item.IsSelectUserRecipient;
            smsMessageRecordLink.MyIncomingMessageCount = item.MyIncomingMessageCount;

            // The raw number is not assigned directly; it goes to SetRecipientNumber together with
            // the current user's default country code.
            smsMessageRecordLink.SetRecipientNumber(item.RecipientNumber, CommunicationHelper.GetUsersDefaultCountryCode());
            // Recipients come from the XML in RecipientData, which XmlDataHelper maps into
            // ISmsMessageRecordLink items.
            smsMessageRecordLink.Recipients = XmlDataHelper.MapXmlData<ISmsMessageRecordLink>(item.RecipientData);

            return smsMessageRecordLink;
        }

        /// <summary>
        /// Fills only the identity, recipient, state and communication fields. Creator, message
        /// text, image, read state and the recipient list are left at their defaults.
        /// </summary>
        public override ISmsMessageRecordLink CreateBusinessObjectFromDto(ISmsMessageRecordLinkDto item)
        {
            var smsMessageRecordLink = new SmsMessageRecordLink
            {
                SmsMessageId = item.SmsMessageId,
                RecipientTableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.RecipientTableId,
                RecipientRecordId = item.RecipientRecordId,
                SmsState = (SmsState)item.SmsState,
                RecipientFirstName = item.RecipientFirstName,
                RecipientLastName = item.RecipientLastName,
                CommunicationId = item.CommunicationId,
                CommunicationLinkId = item.CommunicationLinkId
            };

            smsMessageRecordLink.SetRecipientNumber(item.RecipientNumber, CommunicationHelper.GetUsersDefaultCountryCode());

            return smsMessageRecordLink;
        }

        /// <summary>
        /// Mirrors CreateBusinessObjectFromDto, writing the same nine fields back with enums as
        /// ints. RecipientNumber is read from the business object's property.
        /// </summary>
        public override ISmsMessageRecordLinkDto CreateDataTransferObject(ISmsMessageRecordLink item)
        {
            return new SmsMessageRecordLinkDto
                   {
                       SmsMessageId = item.SmsMessageId,
                       RecipientTableId = (int)item.RecipientTableId,
                       RecipientRecordId = item.RecipientRecordId,
                       RecipientNumber = item.RecipientNumber,
                       SmsState = (int)item.SmsState,
                       RecipientFirstName = item.RecipientFirstName,
                       RecipientLastName = item.RecipientLastName,
                       CommunicationId = item.CommunicationId,
                       CommunicationLinkId = item.CommunicationLinkId
                   };
        }
    }
}
