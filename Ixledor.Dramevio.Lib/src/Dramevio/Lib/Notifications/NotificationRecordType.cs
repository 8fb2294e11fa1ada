namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing different types of notification records which exist
    ///  in the system.
    /// </summary>
    public enum NotificationRecordType
    {
        /// <summary>
        /// Undefined type notification record.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Global notification record.
        /// </summary>
        Global = 1,

        /// <summary>
        /// Alert type notification record.
        /// </summary>
        Alert = 2,

        /// <summary>
        /// Automated type notification record.
        /// </summary>
        Automated = 3,

        /// <summary>
        /// Reminder type notification record.
        /// </summary>
        Reminder = 4,
    }
}
