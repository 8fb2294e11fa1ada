/*
 * Describes an email server: name, record type, optional user group, host, port, SSL flag and
 * timeout, with retry settings and default and relay flags.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class EmailServerDto : CommonDataTransferObject, IEmailServerDto
    {
        #region Public Properties

        public string Name { get; set; }
        public int RecordType { get; set; }
        public int? UserGroupId { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }

        public bool EnableSsl { get; set; }

        public int Timeout { get; set; }

        /// <summary>
        /// Byte fields cap the retry count and the retry delay in minutes at 255.
        /// </summary>
        public byte MaxSentTry { get; set; }

        public byte DelayMinutesToRetry { get; set; }

        public bool IsDefault { get; set; }

        public bool IsRelayEnabled { get; set; }
        #endregion
    }
}
