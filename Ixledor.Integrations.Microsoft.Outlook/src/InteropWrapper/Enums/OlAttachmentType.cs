namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Attachment types of Outlook's object model, with its values.
    /// </summary>
    public enum OlAttachmentType
    {
        OlByValue = 1
    }
}
