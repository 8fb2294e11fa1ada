/*
 * Converts SMS messages between a select DTO, a DTO and the SmsMessage business object. A message
 * records its sender as an optional table and record pair plus a number and a name. It also holds
 * the text, a queue direction, a bulk flag, and the provider configuration and communication it is
 * tied to. Only the select-DTO path fills Recipients, decoding them from the XML in RecipientData
 * as ISmsMessageRecordLink items. The DTO paths carry the message fields alone.
 */
using System;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.MessageQueue;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Sms Message Adaptor
    /// </summary>
    public class SmsMessageAdaptor : CommonWorkspaceAdaptor<ISmsMessage, ISmsMessageSelectDto, ISmsMessageDto>
    {
        /// <summary>
        /// Create business object given a sms message select dto
        /// </summary>
        /// <param name="item">The sms message select dto.</param>
        /// <returns>An ISmsMessage interface of the object created.</returns>
        public override ISmsMessage CreateBusinessObject(ISmsMessageSelectDto item)
        {
            // SenderTableId is cast only when present, because casting a null int? directly to
            // DramevioTableId would throw InvalidOperationException; a message without a sender
            // table keeps null. MessageQueueDirection is cast from its number with no range check.
            var smsMessage = new SmsMessage
            {
                SenderTableId = item.SenderTableId != null ? (DramevioTableId)item.SenderTableId : null,
                SenderRecordId = item.SenderRecordId,
                SenderNumber = item.SenderNumber,
                MessageText = item.MessageText,
                MessageQueueDirection = (MessageQueueDirection)item.MessageQueueDirection,
                IsBulk = item.IsBulk,
                SmsProviderConfigurationId = item.SmsProviderConfigurationId,
                CommunicationId = item.CommunicationId,
                SenderFirstName = item.SenderFirstName,
                SenderLastName = item.SenderLastName,
            };
            ((ISmsMessage)smsMessage).Recipients = XmlDataHelper.MapXmlData<ISmsMessageRecordLink>(item.RecipientData);

            // Recipients is set through the ISmsMessage interface after the initializer. Its value
            // is the list XmlDataHelper.MapXmlData builds from RecipientData.
            return smsMessage;
        }

        /// <summary>
        /// Create business object from DTO
        /// </summary>
        /// <param name="item">DTO object</param>
        /// <returns>Business Object Interface</returns>
        public override ISmsMessage CreateBusinessObjectFromDto(ISmsMessageDto item)
        {
            // Uses the same field mapping and null-guarded SenderTableId cast as
            // CreateBusinessObject. Recipients is not set, so it keeps whatever a new SmsMessage
            // starts with.
            return new SmsMessage
            {
                SenderTableId = item.SenderTableId != null ? (DramevioTableId)item.SenderTableId : null,
                SenderRecordId = item.SenderRecordId,
                SenderNumber = item.SenderNumber,
                MessageText = item.MessageText,
                MessageQueueDirection = (MessageQueueDirection)item.MessageQueueDirection,
                IsBulk = item.IsBulk,
                SmsProviderConfigurationId = item.SmsProviderConfigurationId,
                CommunicationId = item.CommunicationId,
                SenderFirstName = item.SenderFirstName,
                SenderLastName = item.SenderLastName,
            };
        }

        /// <summary>
        /// Created a DTO given a SMS Message
        /// </summary>
        /// <param name="item">The sms message</param>
        /// <returns>The DTO</returns>
        public override ISmsMessageDto CreateDataTransferObject(ISmsMessage item)
        {
            // SenderTableId becomes int?, so a missing sender table stays null, and
            // MessageQueueDirection is narrowed to a byte. Recipients is not written.
            return new SmsMessageDto
            {
                SenderTableId = (int?)item.SenderTableId,
                SenderRecordId = item.SenderRecordId,
                SenderNumber = item.SenderNumber,
                MessageText = item.MessageText,
                MessageQueueDirection = (byte)item.MessageQueueDirection,
                IsBulk = item.IsBulk,
                SmsProviderConfigurationId = item.SmsProviderConfigurationId,
                CommunicationId = item.CommunicationId,
                SenderFirstName = item.SenderFirstName,
                SenderLastName = item.SenderLastName,
            };
        }
    }
}
