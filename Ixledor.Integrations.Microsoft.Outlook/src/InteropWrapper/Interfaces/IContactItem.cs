namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A contact item.
    /// </summary>
    public interface IContactItem : IBaseBasicEntryItem
    {
    }
}
