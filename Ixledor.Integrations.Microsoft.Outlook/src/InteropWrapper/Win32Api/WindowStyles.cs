using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Win32Api
{
    /// <summary>
    /// [Flags] set holding both the WS window style bits and the WS_EX extended style bits in one
    /// uint. These belong to separate style words, so values must only be combined within one
    /// family. Several members share a value across families: WS_EX_COMPOSITED and WS_CLIPCHILDREN
    /// are both 0x02000000, and WS_EX_APPWINDOW and WS_SIZEFRAME are both 0x00040000. Within WS,
    /// WS_GROUP equals WS_MINIMIZEBOX and WS_TABSTOP equals WS_MAXIMIZEBOX. ToString may therefore
    /// print either name.
    /// </summary>
    [Flags]
    enum WindowStyles : uint
    {
        WS_EX_ACCEPTFILES = 0x00000010,
        WS_EX_APPWINDOW = 0x00040000,
        WS_EX_CLIENTEDGE = 0x00000200,
        WS_EX_COMPOSITED = 0x02000000,
        WS_EX_CONTEXTHELP = 0x00000400,
        WS_EX_CONTROLPARENT = 0x00010000,
        WS_EX_DLGMODALFRAME = 0x00000001,
        WS_EX_LAYERED = 0x00080000,
        WS_EX_LAYOUTRTL = 0x00400000,
        /// <summary>
        /// WS_EX_LEFT, WS_EX_LTRREADING, WS_EX_RIGHTSCROLLBAR and WS_OVERLAPPED are zero, so
        /// HasFlag on any of them is true for every value.
        /// </summary>
        WS_EX_LEFT = 0x00000000,
        WS_EX_LEFTSCROLLBAR = 0x00004000,
        WS_EX_LTRREADING = 0x00000000,
        WS_EX_MDICHILD = 0x00000040,
        WS_EX_NOACTIVATE = 0x08000000,
        WS_EX_NOINHERITLAYOUT = 0x00100000,
        WS_EX_NOPARENTNOTIFY = 0x00000004,
        /// <summary>
        /// Composite of 0x100 and 0x200, giving 0x300.
        /// </summary>
        WS_EX_OVERLAPPEDWINDOW = WS_EX_WINDOWEDGE | WS_EX_CLIENTEDGE,
        /// <summary>
        /// WS_EX_WINDOWEDGE, WS_EX_TOOLWINDOW and WS_EX_TOPMOST combine to 0x188.
        /// </summary>
        WS_EX_PALETTEWINDOW = WS_EX_WINDOWEDGE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST,
        WS_EX_RIGHT = 0x00001000,
        WS_EX_RIGHTSCROLLBAR = 0x00000000,
        WS_EX_RTLREADING = 0x00002000,
        WS_EX_STATICEDGE = 0x00020000,
        WS_EX_TOOLWINDOW = 0x00000080,
        WS_EX_TOPMOST = 0x00000008,
        WS_EX_TRANSPARENT = 0x00000020,
        WS_EX_WINDOWEDGE = 0x00000100,
        WS_BORDER = 0x00800000,
        /// <summary>
        /// 0x00C00000 is WS_BORDER (0x00800000) combined with WS_DLGFRAME (0x00400000).
        /// </summary>
        WS_CAPTION = 0x00c00000,
        WS_CHILD = 0x40000000,
        WS_CLIPCHILDREN = 0x02000000,
        WS_CLIPSIBLINGS = 0x04000000,
        WS_DISABLED = 0x08000000,
        WS_DLGFRAME = 0x00400000,
        WS_GROUP = 0x00020000,
        WS_HSCROLL = 0x00100000,
        WS_MAXIMIZE = 0x01000000,
        WS_MAXIMIZEBOX = 0x00010000,
        WS_MINIMIZE = 0x20000000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_OVERLAPPED = 0x00000000,
        /// <summary>
        /// Composite of members declared both before and after it, which C# enums allow. It
        /// combines 0x00C00000, 0x00080000, 0x00040000, 0x00020000 and 0x00010000 into 0x00CF0000.
        /// </summary>
        WS_OVERLAPPEDWINDOW = WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_SIZEFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX,
        WS_POPUP = 0x80000000u,
        /// <summary>
        /// 0x80000000, 0x00800000 and 0x00080000 combine to 0x80880000.
        /// </summary>
        WS_POPUPWINDOW = WS_POPUP | WS_BORDER | WS_SYSMENU,
        WS_SIZEFRAME = 0x00040000,
        WS_SYSMENU = 0x00080000,
        WS_TABSTOP = 0x00010000,
        WS_VISIBLE = 0x10000000,
        WS_VSCROLL = 0x00200000
    }
}
