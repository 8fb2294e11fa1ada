namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing the different types of actions which can be taken on a notification.
    /// </summary>
    public enum NotificationUserActionType
    {
        /// <summary>
        /// Values are stored per user action, so they must not be renumbered.
        /// </summary>
        Undefined = 0,
        Completed = 1,
        /// <summary>
        /// Locked here is an action on a notification; a separate Locked exists in
        /// NotificationUserRecordType with value 11.
        /// </summary>
        Locked = 2,
        Forwarded = 3,
        AutoForwarded = 4,
        Deleted = 5,
        Seen = 6
    }
}
