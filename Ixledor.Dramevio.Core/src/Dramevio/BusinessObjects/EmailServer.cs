using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Business object for database table EmailServer.
    /// </summary>
    public class EmailServer : CommonBusinessObject, IEmailServer
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// EmailServer Type
        /// </summary>
        public EmailServerProtocol RecordType { get; set; }

        /// <summary>
        /// User Group Id
        /// </summary>
        public int? UserGroupId { get; set; }

        /// <summary>
        /// Host
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Port
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// EnableSSL
        /// </summary>
        public bool EnableSsl { get; set; }

        /// <summary>
        /// Timeout
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// MaxSentTry
        /// </summary>
        public byte MaxSentTry { get; set; }

        /// <summary>
        /// DelayMinutesToRetry
        /// </summary>
        public byte DelayMinutesToRetry { get; set; }
        /// <summary>
        /// IsDefault
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// IsRelayEnabled
        /// </summary>
        public bool IsRelayEnabled { get; set; }
    }
}
