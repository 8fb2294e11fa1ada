namespace Ixledor.Dramevio.Lib.Notifications
{
    /// <summary>
    /// The different source types that can be used to identify where a notification came from.
    /// </summary>
    public enum NotificationSourceType
    {
        /// <summary>
        /// Integration sources start at 100, leaving 3 to 99 free for interview-type sources.
        /// </summary>
        Undefined = 0,
        PreInterview = 1,
        PostInterview = 2,
        /// <summary>
        /// The 100 block belongs to one integration; keep new members of it consecutive.
        /// </summary>
        DaxtraIntegrationApplicantCreated = 100,
        DaxtraIntegrationApplicantUpdated = 101,
        DaxtraIntegrationApplicantShorlistedToJob = 102,
    }
}
