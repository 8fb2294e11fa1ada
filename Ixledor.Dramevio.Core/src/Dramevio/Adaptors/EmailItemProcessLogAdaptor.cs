/*
 * Maps email item process log entries between the select DTO, the IEmailItemProcessLog business
 * object and the plain DTO. Unlike the other adaptors here, its interfaces come from the
 * Interfaces.BusinessObjects and Interfaces.DataTransferObjects namespaces rather than the Common
 * ones. Both inbound methods copy the same five fields, including the entry's own
 * EmailItemProcessLogId, so an entry rebuilt from a DTO keeps its id.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class EmailItemProcessLogAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IEmailItemProcessLog, IEmailItemProcessLogSelectDto, IEmailItemProcessLogDto>
    {
        /// <summary>
        /// Direction is stored as a code and cast to MessageQueueDirection, and
        /// CreateDataTransferObject narrows it back to byte. A code such as 2 therefore comes back
        /// as 2, as long as it fits in a byte.
        /// </summary>
        public override IEmailItemProcessLog CreateBusinessObject(IEmailItemProcessLogSelectDto item)
        {
            return new EmailItemProcessLog
            {
                EmailItemProcessLogId = item.EmailItemProcessLogId,
                Direction = (Lib.MessageQueue.MessageQueueDirection)item.Direction,
                MachineName = item.MachineName,
                MessageId = item.MessageId,
                InReplyTo = item.InReplyTo
            };
        }

        public override IEmailItemProcessLog CreateBusinessObjectFromDto(IEmailItemProcessLogDto item)
        {
            return new EmailItemProcessLog
            {
                EmailItemProcessLogId = item.EmailItemProcessLogId,
                Direction = (Lib.MessageQueue.MessageQueueDirection)item.Direction,
                MachineName = item.MachineName,
                MessageId = item.MessageId,
                InReplyTo = item.InReplyTo
            };
        }

        public override IEmailItemProcessLogDto CreateDataTransferObject(IEmailItemProcessLog item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.EmailItemProcessLogDto
            {
                EmailItemProcessLogId = item.EmailItemProcessLogId,
                Direction = (byte)item.Direction,
                MachineName = item.MachineName,
                MessageId = item.MessageId,
                InReplyTo = item.InReplyTo
            };
        }
    }
}
