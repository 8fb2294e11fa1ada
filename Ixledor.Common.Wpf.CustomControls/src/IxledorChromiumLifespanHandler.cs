/*
 * Routes popup requests from a CefSharp browser according to the owning control's HyperlinkMode.
 * Every branch cancels the popup, so CefSharp never opens a window of its own.
 */
using CefSharp;
using Ixledor.Common.Wpf.CustomControls.Controls;
using Ixledor.Common.Lib.Extensions;
using System.Windows;

namespace Ixledor.Common.Wpf.CustomControls
{
    class IxledorChromiumLifespanHandler : ILifeSpanHandler
    {
        readonly IxledorChromiumWebBrowser _webBrowser;


        public IxledorChromiumLifespanHandler(IxledorChromiumWebBrowser webBrowser)
        {
            _webBrowser = webBrowser;
        }

        bool ILifeSpanHandler.OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl,
            string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures,
            IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess,
            out IWebBrowser newBrowser)
        {
            // No new browser is supplied, because the popup is always cancelled below.
            newBrowser = null;

            switch (_webBrowser.HyperlinkMode)
            {
                case HyperlinkMode.BlockAll:
                    return true;
                // Loads the link into the same browser that asked for the popup.
                case HyperlinkMode.Chromium:
                    browserControl.Load(targetUrl);
                    return true;
                // Any other mode passes web URLs to the operating system's default handler.
                default:
                {
                    // A target that is not a web URL is dropped without any feedback.
                    if (targetUrl.IsWebUrl()) 
                        System.Diagnostics.Process.Start(targetUrl);
                    return true;
                }
            }
        }

        void ILifeSpanHandler.OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
            // Ignore this event
        }

        bool ILifeSpanHandler.DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            // Returning false allows us to perform our own cleanup
            return false;
        }

        void ILifeSpanHandler.OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
            // Ignore this event
        }
    }
}
