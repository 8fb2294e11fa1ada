namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Mail recipient types of Outlook's object model, with its values.
    /// </summary>
    public enum OlMailRecipientType
    {
        OlTo = 1,
        OlCc = 2,
        OlBcc = 3
    }
}
