namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessLogic
{
    /// <summary>
    /// Reads and saves calendar appointments through Outlook.
    /// </summary>
    public interface IOutlookAppointmentManager : IBaseOutlookInteropManager
    {
    }
}
