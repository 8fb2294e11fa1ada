namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing the types of records the UserAlertQueue table can be working with.
    /// </summary>
    public enum UserAlertQueueRecordType
    {
        /// <summary>
        /// Values are stored in the UserAlertQueue table, so existing numbers must not change.
        /// </summary>
        Undefined = 0,
        Notification = 1,
        Email = 2,
        Sms = 3,
        ExternalJob = 4,
    }
}
