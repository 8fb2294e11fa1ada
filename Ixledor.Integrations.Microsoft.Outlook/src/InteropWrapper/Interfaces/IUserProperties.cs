/*
 * Per-item user properties, which can be indexed by name as well as by position.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IUserProperties : IBaseObjectEnumerable<IUserProperty>
    {
        IUserProperty this[string propertyName] { get; }
        /// <summary>
        /// Omitted addToFolderFields and displayFormat stay null, so they can be told apart from
        /// explicit values.
        /// </summary>
        IUserProperty Add(string name, OlUserPropertyType type, bool? addToFolderFields = null, int? displayFormat = null);
        void Remove(int index);
    }
}
