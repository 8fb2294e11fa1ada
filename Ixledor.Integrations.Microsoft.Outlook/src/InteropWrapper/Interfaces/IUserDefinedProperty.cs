/*
 * One folder-level property definition. Its members are read-only apart from Delete.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IUserDefinedProperty : IBaseObject
    {
        string Formula { get; }
        string Name { get; }
        OlUserPropertyType Type { get; }
        int DisplayFormat { get; }

        void Delete();
    }
}
