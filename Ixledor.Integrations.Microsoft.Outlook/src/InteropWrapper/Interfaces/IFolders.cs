namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    /// <summary>
    /// The sub-folders of a folder.
    /// </summary>
    public interface IFolders : IBaseObjectEnumerable<IFolder>
    {
    }
}
