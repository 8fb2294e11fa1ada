namespace Ixledor.Dramevio.Lib.MessageQueue {
    /// <summary>
    /// Type of message queue recipient record.
    /// </summary>
    public enum MessageQueueRecipientRecordType : byte {
        /// <summary>
        /// Values are stored, so To, Cc and Bcc must keep 1, 2 and 3.
        /// </summary>
        Undefined = 0,
        To = 1,
        Cc = 2,
        Bcc = 3
    }
}
