using System;
using System.Windows;

namespace Ixledor.Common.Wpf.Lib
{
    /// <summary>
    /// Runs code on the application's UI thread: at once when the caller is on it, or when there
    /// is no application; otherwise through the application's dispatcher.
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// Runs the action on the UI thread and returns once it has run.
        /// </summary>
        public static void CheckInvokeOnUi(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;

            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke(action);
        }

        /// <summary>
        /// Runs the action on the UI thread, queued when the caller is on another thread.
        /// </summary>
        public static void CheckBeginInvokeOnUI(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;

            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.BeginInvoke(action);
        }
    }
}
