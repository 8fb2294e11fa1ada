namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Office application language setting ids; no member is named by this code.
    /// </summary>
    public enum MsoAppLanguageId
    {
    }
}
