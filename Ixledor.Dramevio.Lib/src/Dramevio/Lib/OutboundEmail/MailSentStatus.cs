namespace Ixledor.Dramevio.Lib.OutboundEmail
{
    /// <summary>
    /// Value representing the result of sending an email.
    /// </summary>
    public enum MailSentStatus
    {
        /// <summary>
        /// Has not attempted to send.
        /// </summary>
        None = 0,

        /// <summary>
        /// The mail was sent successfully.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The mail failed to send.
        /// </summary>
        Failure = 2
    }
}
