/*
 * Sets up the CefSharp browser engine once for the process. It takes the locale from the current
 * culture, puts the subprocess in the bitness-specific subfolder and the cache under the
 * application base, and shuts the engine down when the dispatcher of the initialising thread
 * starts shutting down. The cookie methods call Initialise first, so the engine is started lazily
 * when cookies are first touched. IsInitialised is the only shared state, and shutdown resets it.
 */
using System;
using System.Globalization;
using System.IO;
using CefSharp;
using CefSharp.Wpf;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.CefSharp
{
    public class CefSharpSettings
    {
        public static bool IsInitialised { get; private set; }
        internal static void Initialise()
        {
            if (IsInitialised)
            {
                return;
            }

            

            var subprocess = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, Environment.Is64BitProcess ? "x64" : "x86", "CefSharp.BrowserSubprocess.exe");
            var cacheFolder = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase,"cache");
            var cultureName = CultureInfo.CurrentCulture.Name;

            CefSettings settings = new CefSettings
            {
                AcceptLanguageList = cultureName, 
                Locale = cultureName,
                LogFile = @"Logs\CefDebug.log",
                LogSeverity = LogSeverity.Disable,
                BrowserSubprocessPath = subprocess,
                CachePath = cacheFolder
            };

            // Cef.Initialize has to run before any browser is created and on the thread that will
            // run the engine. The IsInitialised guard above stops a second call.
            Cef.Initialize(settings);

            // CurrentDispatcher belongs to the calling thread, so the shutdown hook is tied to the
            // thread that first called Initialise.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.ShutdownStarted += OnDispatcherShutdownStarted;
            IsInitialised = true;
        }

        private static void OnDispatcherShutdownStarted(object sender, EventArgs e)
        {
            if (!IsInitialised)
            {
                return;
            }

            try
            {
                // Shutdown errors are logged and not rethrown, so application exit goes on.
                Cef.Shutdown();
            }
            catch (Exception ex)
            {
                Log.Exception(ex);
            }
            IsInitialised = false;
        }

        public static void ClearBrowsingData()
        {
            Initialise();
            Cef.GetGlobalCookieManager().DeleteCookies("", "");
        }

        public static bool SetCookie(string url, Cookie cookie)
        {
            Initialise();
            // The copy carries every field shown here from the input cookie except Domain, which
            // is replaced.
            var cookieCopy = new Cookie
            {
                Name = cookie.Name,
                Value = cookie.Value,
                Domain = "",
                Expires = cookie.Expires,
                HttpOnly = cookie.HttpOnly,
                Path = cookie.Path,
                Secure = cookie.Secure
            };

            return Cef.GetGlobalCookieManager().SetCookie(url, cookieCopy);
        }
    }
}
