namespace Ixledor.Dramevio.Lib.MessageQueue {
    /// <summary>
    /// Record types of message queue.
    /// </summary>
    public enum MessageQueueRecordType : byte {
        /// <summary>
        /// Zero is Undefined; Email and Sms keep 1 and 2 because they are stored.
        /// </summary>
        Undefined = 0,
        Email = 1,
        Sms = 2
    }
}
