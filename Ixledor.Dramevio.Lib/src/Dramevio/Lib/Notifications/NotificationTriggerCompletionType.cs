namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing different types of completion for a notification triggers.
    /// </summary>
    public enum NotificationTriggerCompletionType
    {
        /// <summary>
        /// Zero is Undefined; only 1 and 2 name a real completion rule.
        /// </summary>
        Undefined = 0,
        SingleUser = 1,
        AllUsers = 2,
    }
}
