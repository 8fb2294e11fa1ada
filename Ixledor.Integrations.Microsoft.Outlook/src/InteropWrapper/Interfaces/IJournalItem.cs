namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A journal item.
    /// </summary>
    public interface IJournalItem : IBaseObjectEntryItem
    {
    }
}
