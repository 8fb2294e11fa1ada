namespace Ixledor.Dramevio.Lib.MessageQueue {
    /// <summary>
    /// Possible options of attaching document to messages by ITris message queue.
    /// </summary>
    public enum MessageQueueDocumentOption : byte {
        /// <summary>
        /// Zero means no attachment, so an unset option attaches nothing.
        /// </summary>
        DoNotAttach = 0,
        AttachIndividualDocumentsToEachRecipient = 1,
        AttachTheFirstDocumentToAllRecipients = 2
    }
}
