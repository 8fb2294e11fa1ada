namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// The stores of the profile.
    /// </summary>
    public interface IStores : IBaseObjectEnumerable<IStore>
    {
    }
}
