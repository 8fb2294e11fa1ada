/*
 * Passes on only those Windows session switches caused by a remote connect or disconnect, through
 * two static events. PreviewSessionSwitch fires at once on the thread that delivers the system
 * event, and SessionSwitch is queued on that thread's dispatcher. The static constructor
 * subscribes on first use of the class. Start and Stop toggle the SystemEvents subscription,
 * guarded by IsInitialised, so repeated calls neither subscribe twice nor unsubscribe twice.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Ixledor.Common.Wpf.CustomControls.Helpers
{
    public static class RdpHelper
    {
        #region Public Events

        public static event SessionSwitchEventHandler PreviewSessionSwitch;

        public static event SessionSwitchEventHandler SessionSwitch;
        #endregion

        #region Constructors

        static RdpHelper()
        {
            Start();
        }
        #endregion

        #region Public Properties

        public static bool IsInitialised
        {
            get;
            private set;
        }
        #endregion

        #region Event Handling

        private static void OnSystemEventsSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Lock, logon, console and other reasons are dropped here, so neither event fires for
            // them.
            if (e.Reason != SessionSwitchReason.RemoteConnect && e.Reason != SessionSwitchReason.RemoteDisconnect)
            {
                return;
            }

            PreviewSessionSwitch?.Invoke(null, e);
            // Dispatcher.CurrentDispatcher belongs to the thread running this handler and is
            // created if that thread has none, so SessionSwitch runs on that thread once its
            // dispatcher reaches ApplicationIdle.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => SessionSwitch?.Invoke(null, e)));
        }
        #endregion
        #region Public Methods
        public static void Start()
        {
            if (IsInitialised)
            {
                return;
            }

            SystemEvents.SessionSwitch += OnSystemEventsSessionSwitch;
            IsInitialised = true;
        }
        public static void Stop()
        {
            if (!IsInitialised)
            {
                return;
            }

            SystemEvents.SessionSwitch -= OnSystemEventsSessionSwitch;
            IsInitialised = false;
        }
        #endregion
    }
}
