namespace Ixledor.Dramevio.Lib.MessageQueue {
    /// <summary>
    /// Directions of message queue records.
    /// </summary>
    public enum MessageQueueDirection : byte {
        /// <summary>
        /// Zero is Undefined, so an unset direction is never read as outbound or inbound.
        /// </summary>
        Undefined = 0,
        Outbound = 1,
        Inbound = 2
    }
}
