/*
 * Adds the EntryId, Parent and ParentFolder identity members to property-accessor objects. It also
 * requires INotifyPropertyChanged, so every entry item exposes PropertyChanged.
 */
using System.ComponentModel;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseObjectEntryItem : IBaseObjectPropertyAccessor, INotifyPropertyChanged
    {
        string EntryId { get; }
        object Parent { get; }
        IFolder ParentFolder { get; }
    }
}
