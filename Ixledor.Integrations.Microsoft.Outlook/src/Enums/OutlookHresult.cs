namespace Ixledor.Integrations.Microsoft.Outlook.Enums
{
    /// <summary>
    /// Result of connecting to Outlook. A failed COM call hands its HRESULT back as this type, so
    /// the codes of this wrapper carry the customer bit (0x20000000) and never equal a COM one.
    /// </summary>
    public enum OutlookHresult : uint
    {
        Ok = 0,
        SecurityContextError = 0xA0040001,
        VstoNotInstalled = 0xA0040002,
        ModalDialogOpen = 0xA0040003,
        AuthenticationFailed = 0xA0040004
    }
}
