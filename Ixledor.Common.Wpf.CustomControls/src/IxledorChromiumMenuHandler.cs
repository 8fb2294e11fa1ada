using System;
using CefSharp;
using Ixledor.Common.Wpf.CustomControls.Controls;

namespace Ixledor.Common.Wpf.CustomControls
{
    /// <summary>
    /// The context menu handler of the program's browser; it knows whether developer mode is on.
    /// </summary>
    class IxledorChromiumMenuHandler : IContextMenuHandler
    {
        readonly IxledorChromiumWebBrowser _webBrowser;
        readonly Func<bool> _isDeveloperMode;

        public IxledorChromiumMenuHandler(IxledorChromiumWebBrowser webBrowser, Func<bool> isDeveloperMode)
        {
            _webBrowser = webBrowser;
            _isDeveloperMode = isDeveloperMode;
        }
    }
}
