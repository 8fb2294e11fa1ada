namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A task item.
    /// </summary>
    public interface ITaskItem : IBaseBasicEntryItem
    {
    }
}
