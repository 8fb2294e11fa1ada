using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.EmailServer.BusinessObjects
{
    public interface IEmailServer : ICommonBusinessObject
    {
            /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// EmailServer Type
        /// </summary>
        EmailServerProtocol RecordType { get; set; }
        /// <summary>
        /// User Group Id
        /// </summary>
        int? UserGroupId { get; set; }
        /// <summary>
        /// Host
        /// </summary>
        string Host { get; set; }
        /// <summary>
        /// Port
        /// </summary>
        int Port { get; set; }
        /// <summary>
        /// EnableSSL
        /// </summary>
        bool EnableSsl { get; set; }
        /// <summary>
        /// Timeout
        /// </summary>
        int Timeout { get; set; }
        /// <summary>
        /// MaxSentTry
        /// </summary>
        byte MaxSentTry { get; set; }
        /// <summary>
        /// DelayMinutesToRetry
        /// </summary>
        byte DelayMinutesToRetry { get; set; }
        /// <summary>
        /// IsDefault
        /// </summary>
        bool IsDefault { get; set; }
        /// <summary>
        /// IsRelayEnabled
        /// </summary>
        bool IsRelayEnabled { get; set; }
}
}
