/*
 * Folder-level collection of property definitions that can be added, found, removed by index and
 * refreshed.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IUserDefinedProperties : IBaseObjectEnumerable<IUserDefinedProperty>
    {
        IUserDefinedProperty Add(string name, OlUserPropertyType type);
        IUserDefinedProperty Find(string name);
        void Remove(int index);
        /// <summary>
        /// Same signature as the inherited IBaseObject.Refresh, so this declaration hides that
        /// member on this interface.
        /// </summary>
        void Refresh();
    }
}
