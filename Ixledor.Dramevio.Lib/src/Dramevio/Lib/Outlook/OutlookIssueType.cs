namespace Ixledor.Dramevio.Lib.Outlook
{
    /// <summary>
    /// Enumerates the different issue types the outlook window puts up when trying to
    /// connect to outlook.
    /// </summary>
    public enum OutlookIssueType
    {
        /// <summary>
        /// No explicit numbers: NoIssues is 0 and order sets the rest, so insert new members only
        /// at the end.
        /// </summary>
        NoIssues,
        Closed,
        ConfigurationRequired,
        MailProfileError,
        ModalDialog,
        AddinDisabled,
        SecurityContextError
    }
}
