namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Values as Outlook's object model defines them; no member is named by this code.
    /// </summary>
    public enum OlMeetingRecipientType
    {
    }
}
