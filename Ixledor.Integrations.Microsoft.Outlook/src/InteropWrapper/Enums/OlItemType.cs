namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Item types that Outlook's CreateItem takes, with its values.
    /// </summary>
    public enum OlItemType
    {
        OlMailItem = 0,
        OlAppointmentItem = 1,
        OlContactItem = 2,
        OlTaskItem = 3,
        OlJournalItem = 4,
        OlNoteItem = 5,
        OlPostItem = 6,
        OlDistributionListItem = 7
    }
}
