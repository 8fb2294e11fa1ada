/*
 * Describes a folder as an entry item with two child collections: Folders holds subfolders and
 * Items holds contents.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IFolder : IBaseObjectEntryItem
    {
        OlItemType DefaultItemType { get; }
        string DefaultMessageClass { get; }
        string Description { get; set; }
        string FolderPath { get; }
        IFolders Folders { get; }
        bool IsVisible { get; }
        IItems Items { get; }
        string Name { get; set; }
        /// <summary>
        /// Both the owning IStore wrapper and its StoreId string are exposed. StoreId can be
        /// resolved later through INameSpace.GetStoreFromId.
        /// </summary>
        IStore Store { get; }
        string StoreId { get; }
        int UnReadItemCount { get; }
        /// <summary>
        /// These properties are folder-level, unlike the per-item UserProperties on
        /// IBaseBasicEntryItem.
        /// </summary>
        IUserDefinedProperties UserDefinedProperties { get; }
    }
}
