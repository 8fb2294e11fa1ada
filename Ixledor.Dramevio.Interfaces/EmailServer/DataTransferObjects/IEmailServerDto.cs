using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects
{
    public interface IEmailServerDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        int RecordType { get; set; }
        int? UserGroupId { get; set; }
        string Host { get; set; }
        int Port { get; set; }
        bool EnableSsl { get; set; }
        int Timeout { get; set; }
        /// <summary>
        /// MaxSentTry and DelayMinutesToRetry are bytes, so each is limited to 0 to 255.
        /// </summary>
        byte MaxSentTry { get; set; }
        byte DelayMinutesToRetry { get; set; }
        bool IsDefault { get; set; }
        bool IsRelayEnabled { get; set; }
}
}
