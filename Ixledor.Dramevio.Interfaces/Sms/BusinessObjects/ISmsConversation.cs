namespace Ixledor.Dramevio.Interfaces.Sms.BusinessObjects
{
    public interface ISmsConversation
    {
            string RecipientNumber { get; set; }
        /// <summary>
        /// Ignores a link whose table id and record id already exist, so a record is only linked
        /// once.
        /// </summary>
        void AddLinkedRecord(ISmsMessageRecordLink link);
}
}
