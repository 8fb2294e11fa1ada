namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// The COM add-ins of the application.
    /// </summary>
    public interface IComAddIns : IBaseObjectEnumerable<IComAddIn>
    {
    }
}
