/*
 * Reads and writes properties by schema name string. Values travel as object, so callers cast the
 * result of GetProperty.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IPropertyAccessor : IBaseObject
    {
        object GetProperty(string schemaName);
        void SetProperty(string schemaName, object value);
    }
}
