namespace Ixledor.Dramevio.Lib.MessageQueue
{
    /// <summary>
    /// Send type for message queue record.
    /// </summary>
    public enum MessageQueueSendType : byte
    {
        /// <summary>
        /// Message type is undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Message will be sent over the Internet.
        /// </summary>
        Smtp = 1,

        /// <summary>
        /// Message will be sent using Extended MAPI.
        /// </summary>
        Mapi = 2,

        /// <summary>
        /// Message will be sent to/from a landline or mobile phone.
        /// </summary>
        Tapi = 3
    }
}
