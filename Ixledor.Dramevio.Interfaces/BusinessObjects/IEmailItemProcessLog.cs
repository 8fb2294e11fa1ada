using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.MessageQueue;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IEmailItemProcessLog : ICommonBusinessObject
    {
            /// <summary>
        /// EmailItemProcessLogId
        /// </summary>
        int? EmailItemProcessLogId { get; set; }
        /// <summary>
        /// Direction.
        /// </summary>
        MessageQueueDirection Direction { get; set; }
        /// <summary>
        /// Machine Name.
        /// </summary>
        string MachineName { get; set; }
        /// <summary>
        /// Message Id.
        /// </summary>
        string MessageId { get; set; }
        /// <summary>
        /// In Reply To.
        /// </summary>
        string InReplyTo { get; set; }
}
}
