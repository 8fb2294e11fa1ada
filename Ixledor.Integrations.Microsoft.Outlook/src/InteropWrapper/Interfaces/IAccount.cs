namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A mail account of the profile; its delivery store holds the account's default folders.
    /// </summary>
    public interface IAccount : IBaseObject
    {
        IStore DeliveryStore { get; }
        string DisplayName { get; }
        string SmtpAddress { get; }
    }
}
