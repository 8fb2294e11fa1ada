namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Base of the managers that work through one Outlook connection.
    /// </summary>
    public interface IBaseOutlookInteropManager
    {
    }
}
