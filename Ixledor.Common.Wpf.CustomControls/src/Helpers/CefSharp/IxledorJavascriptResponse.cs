/*
 * Copies the Message, Result and Success values of a CefSharp JavascriptResponse into plain
 * settable properties.
 */
using CefSharp;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.CefSharp
{
    public class IxledorJavascriptResponse
    {
        public IxledorJavascriptResponse(JavascriptResponse response)
        {
            Message = response.Message;
            Result = response.Result;
            Success = response.Success;
        }

        public string Message { get; set; }
        public object Result { get; set; }
        public bool Success { get; set; }
    }
}
