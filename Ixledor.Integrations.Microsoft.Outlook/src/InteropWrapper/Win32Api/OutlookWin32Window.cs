using System;
using System.Runtime.InteropServices;
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Win32Api
{
    /// <summary>
    /// Finds Outlook's top-level windows by their window class and hides one from the screen and
    /// the taskbar.
    /// </summary>
    internal static class OutlookWin32Window
    {
        /// <summary>
        /// The window class of Outlook's explorer and inspector windows.
        /// </summary>
        private const string OutlookWindowClassName = "rctrl_renwnd32";

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, WindowLongFlags nIndex);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, WindowLongFlags nIndex, int dwNewLong);

        /// <summary>
        /// A null caption matches any Outlook window.
        /// </summary>
        internal static bool IsOutlookWindowAvailable(string caption)
        {
            return FindWindow(OutlookWindowClassName, caption) != IntPtr.Zero;
        }

        /// <summary>
        /// Hides the explorer's window and turns it into a tool window, so it leaves the taskbar.
        /// </summary>
        internal static void HideOutlookWindow(IExplorer explorer)
        {
            var handle = FindWindow(OutlookWindowClassName, explorer.Caption);
            if (handle == IntPtr.Zero)
            {
                return;
            }

            ShowWindow(handle, ShowWindowCommands.SW_HIDE);

            var exStyle = (uint)GetWindowLong(handle, WindowLongFlags.GWL_EXSTYLE);
            exStyle = (exStyle | (uint)WindowStyles.WS_EX_TOOLWINDOW) & ~(uint)WindowStyles.WS_EX_APPWINDOW;
            SetWindowLong(handle, WindowLongFlags.GWL_EXSTYLE, (int)exStyle);
        }
    }
}
