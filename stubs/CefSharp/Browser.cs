// Stand-in for CefSharp's browser interfaces (Chromium is not served here): only what 008 calls.
// The stand-in browser (CefSharp.Wpf.ChromiumWebBrowser) renders nothing and runs no script.
using System;

namespace CefSharp
{
    public interface IWebBrowser : IDisposable
    {
        void Load(string url);

        IBrowser GetBrowser();
    }

    public interface IBrowser
    {
        bool HasDocument { get; }

        IBrowserHost GetHost();
    }

    public interface IBrowserHost
    {
        void SendKeyEvent(int message, int wParam, int lParam);

        void SendFocusEvent(bool setFocus);
    }

    public interface IFrame
    {
    }

    public interface IPopupFeatures
    {
    }

    public interface IWindowInfo
    {
    }

    public interface IBrowserSettings
    {
    }

    public class BrowserSettings : IBrowserSettings
    {
        public BrowserSettings(bool autoDispose)
        {
        }
    }

    public enum WindowOpenDisposition
    {
        Unknown
    }

    [Flags]
    public enum CefEventFlags
    {
        None = 0,
        ShiftDown = 2,
        ControlDown = 4,
        AltDown = 8
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading)
        {
            IsLoading = isLoading;
        }

        public bool IsLoading { get; }
    }

    public class JavascriptResponse
    {
        public string Message { get; set; }
        public object Result { get; set; }
        public bool Success { get; set; }
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName,
            WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo,
            IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);

        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);

        bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);

        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
    }

    /// <summary>The stand-in browser opens no context menu, so nothing is asked of this handler.</summary>
    public interface IContextMenuHandler
    {
    }

    /// <summary>The stand-in browser sends no request, so nothing is asked of this handler.</summary>
    public interface IRequestHandler
    {
    }
}
