/*
 * Describes a message store. It exposes read-only identity, file path and mode flags, and leads to
 * its root and default folders.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IStore : IBaseObjectPropertyAccessor
    {
        string DisplayName { get; }
        OlExchangeStoreType ExchangeStoreType { get; }
        string FilePath { get; }
        bool IsCachedExchange { get; }
        bool IsDataFileStore { get; }
        bool IsInstantSearchEnabled { get; }
        /// <summary>
        /// IsOpen is exposed separately, so a store wrapper can be held without the store itself
        /// being open.
        /// </summary>
        bool IsOpen { get; }
        string StoreId { get; }

        /// <summary>
        /// Same lookup as INameSpace.GetDefaultFolder, but scoped to this store.
        /// </summary>
        IFolder GetDefaultFolder(OlDefaultFolders folderType);
        IFolder GetRootFolder();
    }
}
