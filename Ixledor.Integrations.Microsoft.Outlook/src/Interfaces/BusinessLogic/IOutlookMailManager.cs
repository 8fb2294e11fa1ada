namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Reads, creates and sends mail through Outlook.
    /// </summary>
    public interface IOutlookMailManager : IBaseOutlookInteropManager
    {
    }
}
