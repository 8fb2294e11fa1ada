using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ixledor.Common.Lib.Extensions
{
    /// <summary>
    /// Extension methods for processes.
    /// </summary>
    public static class ProcessExtension
    {
        /// <summary>
        /// Determines whether current process is running.
        /// </summary>
        /// <param name="currentProcess">Current process.</param>
        /// <param name="bringApplicationToFront">If another instance is running, provides option to bring it to front.</param>
        /// <returns><c>true</c> if [is unique process running] [the specified process]; otherwise, <c>false</c>.</returns>
        public static bool IsUniqueProcessRunning(this Process currentProcess, bool bringApplicationToFront = false)
        {
            // Processes are matched by the app domain's friendly name with ".vshost" and ".exe"
            // removed, and only in the same session.
            var process = Process.GetProcessesByName(AppDomain.CurrentDomain.FriendlyName.Replace(".vshost", "").Replace(".exe", "")).Where(p => p.Id != currentProcess.Id && p.SessionId == currentProcess.SessionId).FirstOrDefault();
            // The non-short-circuit & still checks process for null before MainWindowHandle is
            // read, since && evaluates left to right after it.
            if (process != null & bringApplicationToFront && process.MainWindowHandle != IntPtr.Zero)
            {
                SetForegroundWindow(process.MainWindowHandle);
            }
            // True means no other instance was found.
            return process == null;
        }

        /// <summary>
        /// Sets the foreground window.
        /// </summary>
        /// <param name="hWnd">The h WND.</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);   
    }
}
