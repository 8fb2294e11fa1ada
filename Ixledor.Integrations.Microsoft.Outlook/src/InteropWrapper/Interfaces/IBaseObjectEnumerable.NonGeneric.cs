namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// A collection enumerated as plain objects, since it can mix item kinds.
    /// </summary>
    public interface IBaseObjectEnumerable : IBaseObject, System.Collections.IEnumerable
    {
    }
}
