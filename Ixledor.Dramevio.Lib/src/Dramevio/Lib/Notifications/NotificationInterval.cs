namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing different frequencies at which a screen or windows service task
    /// will check for unacknowledged notifications for a user.
    /// </summary>
    public enum NotificationInterval
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        None = 0,

        /// <summary>
        /// Immediately.
        /// </summary>
        Immediate = 1,

        /// <summary>
        /// Every 5 minutes.
        /// </summary>
        Minute5 = 2,

        /// <summary>
        /// Every 10 minutes.
        /// </summary>
        Minute10 = 3,

        /// <summary>
        /// Every 15 minutes.
        /// </summary>
        Minute15 = 4,

        /// <summary>
        /// Every 30 minutes.
        /// </summary>
        Minute30 = 5,

        /// <summary>
        /// Every hour.
        /// </summary>
        Hour1 = 6,

        /// <summary>
        /// Every 2 hours.
        /// </summary>
        Hour2 = 7,

        /// <summary>
        /// Every 4 hours.
        /// </summary>
        Hour4 = 8,

        /// <summary>
        /// Every day.
        /// </summary>
        Day1 = 9,

        /// <summary>
        /// Every 2 days.
        /// </summary>
        Day2 = 10,

        /// <summary>
        /// Every 3 days.
        /// </summary>
        Day3 = 11,

        /// <summary>
        /// Every week.
        /// </summary>
        Week1 = 12,

        /// <summary>
        /// Every 2 weeks.
        /// </summary>
        Week2 = 13,

    }
}
