/*
 * Maps email server settings between the select DTO, the IEmailServer business object and the
 * plain DTO. Unlike most adaptors here, all three methods copy the same eleven properties. These
 * cover the connection (host, port, SSL, timeout), retries (maximum send tries and the delay in
 * minutes between them), the user group id, and the default and relay flags. The select path and
 * the write path can therefore both build an equivalent IEmailServer.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class EmailServerAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IEmailServer, IEmailServerSelectDto, IEmailServerDto>
    {
        /// <summary>
        /// RecordType holds the protocol code and is cast to EmailServerProtocol without a range
        /// check.
        /// </summary>
        public override IEmailServer CreateBusinessObject(IEmailServerSelectDto item)
        {
            return new EmailServer
            {
                Name = item.Name,
                RecordType = (Lib.Common.EmailServerProtocol)item.RecordType,
                UserGroupId = item.UserGroupId,
                Host = item.Host,
                Port = item.Port,
                EnableSsl = item.EnableSsl,
                Timeout = item.Timeout,
                MaxSentTry = item.MaxSentTry,
                DelayMinutesToRetry = item.DelayMinutesToRetry,
                IsDefault = item.IsDefault,
                IsRelayEnabled = item.IsRelayEnabled
            };
        }

        public override IEmailServer CreateBusinessObjectFromDto(IEmailServerDto item)
        {
            return new EmailServer
            {
                Name = item.Name,
                RecordType = (Lib.Common.EmailServerProtocol)item.RecordType,
                UserGroupId = item.UserGroupId,
                Host = item.Host,
                Port = item.Port,
                EnableSsl = item.EnableSsl,
                Timeout = item.Timeout,
                MaxSentTry = item.MaxSentTry,
                DelayMinutesToRetry = item.DelayMinutesToRetry,
                IsDefault = item.IsDefault,
                IsRelayEnabled = item.IsRelayEnabled
            };
        }

        /// <summary>
        /// The protocol goes back to the DTO as an int. Every other setting, including Timeout and
        /// DelayMinutesToRetry, is copied with no unit conversion.
        /// </summary>
        public override IEmailServerDto CreateDataTransferObject(IEmailServer item)
        {
            return new Ixledor.Dramevio.DataTransferObjects.EmailServerDto
            {
                Name = item.Name,
                RecordType = (int)item.RecordType,
                UserGroupId = item.UserGroupId,
                Host = item.Host,
                Port = item.Port,
                EnableSsl = item.EnableSsl,
                Timeout = item.Timeout,
                MaxSentTry = item.MaxSentTry,
                DelayMinutesToRetry = item.DelayMinutesToRetry,
                IsDefault = item.IsDefault,
                IsRelayEnabled = item.IsRelayEnabled
            };
        }
    }
}
