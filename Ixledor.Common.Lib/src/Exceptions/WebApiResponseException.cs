using System.Net;
using System.Net.Http;

namespace Ixledor.Common.Lib.Exceptions
{
    /// <summary>
    /// Thrown for a web API response that is not a success; the message details go into Data
    /// under the status code.
    /// </summary>
    public class WebApiResponseException : HttpRequestException
    {
        public WebApiResponseException(HttpResponseMessage response)
            : base($"Response status code does not indicate success: {(int)response.StatusCode} ({response.ReasonPhrase}).")
        {
            StatusCode = response.StatusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
