using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.MessageQueue;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Email Message Process Log
    /// </summary>
    /// <remarks>
    /// Record of request for and/or manipulations applied to a email and corresponding transaction status. .
    /// </remarks>
    public class EmailItemProcessLog : CommonBusinessObject, IEmailItemProcessLog
    {
        /// <summary>
        /// EmailItemProcessLogId
        /// </summary>
        public int? EmailItemProcessLogId { get; set; }

        /// <summary>
        /// Direction.
        /// </summary>
        public MessageQueueDirection Direction { get; set; }

        /// <summary>
        /// Machine Name.
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// Message Id.
        /// </summary>
        public string MessageId { get; set; }

        /// <summary>
        /// In Reply To.
        /// </summary>
        public string InReplyTo { get; set; }
    }
}
