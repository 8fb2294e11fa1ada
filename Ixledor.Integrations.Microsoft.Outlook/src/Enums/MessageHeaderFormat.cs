namespace Ixledor.Integrations.Microsoft.Outlook.Enums
{
    /// <summary>
    /// Display format of a yes/no user property, with the value Outlook's object model defines.
    /// </summary>
    public enum MessageHeaderFormat
    {
        FormatYesNoYesNo = 1
    }
}
