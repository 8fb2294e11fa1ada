namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// The mail accounts of the profile.
    /// </summary>
    public interface IAccounts : IBaseObjectEnumerable<IAccount>
    {
    }
}
