namespace Ixledor.Dramevio.Lib.MessageQueue
{
    /// <summary>
    /// Action statuses for ITris message queue.
    /// </summary>
    public enum MessageQueueActionStatus : byte
    {
        /// <summary>
        /// Action is pending.
        /// </summary>
        Pending = 0,

        /// <summary>
        /// Action is complete.
        /// </summary>
        Complete = 1,

        /// <summary>
        /// Action has failed.
        /// </summary>
        Failed = 2,

        /// <summary>
        /// Action has been cancelled.
        /// </summary>
        Cancelled = 3
    }
}
