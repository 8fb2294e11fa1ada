namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Reads and saves tasks through Outlook.
    /// </summary>
    public interface IOutlookTaskManager : IBaseOutlookInteropManager
    {
    }
}
