namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// Values representing the different ways a user can be associated with
    /// a notification.
    /// </summary>
    public enum NotificationUserRecordType
    {
        /// <summary>
        /// Values run 0 to 12 with no gaps and are stored, so new members go on the end.
        /// </summary>
        Undefined = 0,
        Created = 1,
        Modified = 2,
        /// <summary>
        /// Fao, Owner and Watcher take 3, 8 and 9 here but 2, 1 and 3 in RecordOwnerRecordType;
        /// convert by name, not by number.
        /// </summary>
        Fao = 3,
        Filled = 4,
        Resourced = 5,
        CvSubmitted = 6,
        CheckedOut = 7,
        Owner = 8,
        Watcher = 9,
        Referee = 10,
        Locked = 11,
        DistributionGroup = 12,
    }
}
