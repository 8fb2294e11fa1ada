using CefSharp;
using Ixledor.Common.Wpf.CustomControls.Controls;

namespace Ixledor.Common.Wpf.CustomControls
{
    /// <summary>
    /// The request handler of the program's browser.
    /// </summary>
    class IxledorChromiumRequestHandler : IRequestHandler
    {
        readonly IxledorChromiumWebBrowser _webBrowser;

        public IxledorChromiumRequestHandler(IxledorChromiumWebBrowser webBrowser)
        {
            _webBrowser = webBrowser;
        }
    }
}
