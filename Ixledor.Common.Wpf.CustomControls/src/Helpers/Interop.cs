using System;
using System.Runtime.InteropServices;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    /// <summary>
    /// The Windows shell calls that give a file's icon.
    /// </summary>
    internal static class Interop
    {
        [Flags]
        internal enum Shgfi : uint
        {
            Icon = 0x000000100,
            SmallIcon = 0x000000001,
            UseFileAttributes = 0x000000010
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct Shfileinfo
        {
            public Shfileinfo(bool initialise)
            {
                hIcon = IntPtr.Zero;
                iIcon = 0;
                dwAttributes = 0;
                szDisplayName = string.Empty;
                szTypeName = string.Empty;
            }

            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out Shfileinfo psfi, uint cbFileInfo, Shgfi uFlags);

        [DllImport("shell32.dll", CharSet = CharSet.Auto, EntryPoint = "ExtractAssociatedIcon")]
        private static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, string lpIconPath, ref ushort lpiIcon);

        /// <summary>
        /// The icon of the file, or of the program that opens it; the handle must be destroyed.
        /// </summary>
        internal static IntPtr ExtractAssociatedIcon(string iconPath, ushort iconIndex)
        {
            return ExtractAssociatedIcon(IntPtr.Zero, iconPath, ref iconIndex);
        }

        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool DestroyIcon(IntPtr hIcon);
    }
}
