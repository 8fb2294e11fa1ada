namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Display modes of a new Outlook explorer, with Outlook's values.
    /// </summary>
    public enum OlFolderDisplayMode
    {
        OlFolderDisplayNormal = 0
    }
}
