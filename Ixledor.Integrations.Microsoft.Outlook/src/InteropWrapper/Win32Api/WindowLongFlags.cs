/*
 * Index values for the Win32 GetWindowLong and SetWindowLong calls. The negative GWL and GWLP
 * members select window attributes. The non-negative DWLP members are offsets into a dialog's
 * extra window memory.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Win32Api
{
    enum WindowLongFlags : int
    {
        GWL_EXSTYLE = -20,
        GWLP_HINSTANCE = -6,
        GWLP_HWNDPARENT = -8,
        GWL_ID = -12,
        GWL_STYLE = -16,
        GWL_USERDATA = -21,
        GWL_WNDPROC = -4,
        DWLP_USER = 0x8,
        DWLP_MSGRESULT = 0x0,
        DWLP_DLGPROC = 0x4
    }
}
