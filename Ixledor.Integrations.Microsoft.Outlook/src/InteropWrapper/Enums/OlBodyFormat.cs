namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Body formats of Outlook's object model, with its values.
    /// </summary>
    public enum OlBodyFormat
    {
        OlFormatPlain = 1,
        OlFormatHtml = 2
    }
}
