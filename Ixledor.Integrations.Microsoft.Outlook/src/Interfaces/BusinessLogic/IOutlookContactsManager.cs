namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Reads and saves contacts through Outlook.
    /// </summary>
    public interface IOutlookContactsManager : IBaseOutlookInteropManager
    {
    }
}
