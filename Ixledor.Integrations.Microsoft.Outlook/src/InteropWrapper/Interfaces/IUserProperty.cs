/*
 * One user property on an item. Value is untyped object, and the typed helpers on
 * IBaseBasicEntryItem read and write it by name.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IUserProperty : IBaseObject
    {
        string Name { get; }
        bool IsUserProperty { get; }
        OlUserPropertyType Type { get; }

        object Value { get; set; }

        void Delete();
    }
}
