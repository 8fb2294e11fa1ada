/*
 * Adds a PropertyAccessor to IBaseObject, giving schema-name based property reads and writes.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseObjectPropertyAccessor : IBaseObject
    {
        IPropertyAccessor PropertyAccessor { get; }
    }
}
