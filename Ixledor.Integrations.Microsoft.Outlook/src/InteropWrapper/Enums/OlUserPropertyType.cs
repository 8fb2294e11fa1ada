namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// User property types of Outlook's object model, with its values.
    /// </summary>
    public enum OlUserPropertyType
    {
        OlText = 1,
        OlYesNo = 6,
        OlInteger = 20
    }
}
