namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A distribution list item.
    /// </summary>
    public interface IDistributionListItem : IBaseBasicEntryItem
    {
    }
}
