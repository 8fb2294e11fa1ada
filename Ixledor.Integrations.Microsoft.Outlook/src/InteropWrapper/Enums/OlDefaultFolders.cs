namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Default folder types of Outlook's object model, with its values.
    /// </summary>
    public enum OlDefaultFolders
    {
        OlFolderDeletedItems = 3,
        OlFolderOutbox = 4,
        OlFolderSentMail = 5,
        OlFolderInbox = 6,
        OlFolderCalendar = 9,
        OlFolderDrafts = 16,
        OlFolderJunk = 23
    }
}
