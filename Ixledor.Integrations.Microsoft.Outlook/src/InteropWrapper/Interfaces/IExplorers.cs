/*
 * Collection of IExplorer that can also open a new explorer for a folder.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IExplorers : IBaseObjectEnumerable<IExplorer>
    {
        /// <summary>
        /// Omitting displayMode uses OlFolderDisplayNormal.
        /// </summary>
        IExplorer Add(IFolder folder, OlFolderDisplayMode displayMode = OlFolderDisplayMode.OlFolderDisplayNormal);
    }
}
