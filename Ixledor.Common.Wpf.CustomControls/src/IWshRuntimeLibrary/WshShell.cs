namespace IWshRuntimeLibrary
{
    /// <summary>
    /// COM interface of the Windows Script Host shell object; new WshShell() creates the
    /// WScript.Shell object of WshShellClass, and calls go through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.Guid("41904400-BE18-11D3-A28B-00104BD35090")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.CoClass(typeof(WshShellClass))]
    [System.Runtime.InteropServices.ComImport]
    public interface WshShell
    {
        /// <summary>
        /// Loads the shortcut at the path, or prepares a new one there; it is an IWshShortcut.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1002)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CreateShortcut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pathLink);
    }

    [System.Runtime.InteropServices.Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")]
    [System.Runtime.InteropServices.ComImport]
    public class WshShellClass
    {
    }
}
