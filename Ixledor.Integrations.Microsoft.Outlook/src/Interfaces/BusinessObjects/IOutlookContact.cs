namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// A contact read from or saved to Outlook.
    /// </summary>
    public interface IOutlookContact : IBaseOutlookObject
    {
    }
}
