namespace Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects
{
    /// <summary>
    /// A task read from or saved to Outlook.
    /// </summary>
    public interface IOutlookTask : IBaseOutlookObject
    {
    }
}
