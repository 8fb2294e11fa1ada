/*
 * A DelegatingHandler that logs each request and its response at Basic level and above, and at
 * Detailed also their bodies, then passes the request on and returns the response. The
 * Authorization parameter is masked in the logged request text. Bodies are logged by buffering
 * them and putting the buffered copy back on the message, so the request still goes out with its
 * content and the caller can still read the response body.
 */
using Ixledor.Common.Lib.Infrastructure.Logging;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    public class LoggingHandler : DelegatingHandler
    {
        private readonly LogLevel _extendedLogLevel;
        public LoggingHandler(LogLevel extendedLogLevel = LogLevel.Disabled)
        {
            _extendedLogLevel = extendedLogLevel;
        }
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Detailed is tested by equality, so any level above Basic other than Detailed logs
            // headers but no bodies.
            if (_extendedLogLevel >= LogLevel.Basic)
            {
                var requestText = request.ToString();
                // The credential is masked wherever it appears in the text; for example "Basic
                // abc" is logged as "Basic ***".
                var credentials = request.Headers.Authorization?.Parameter;
                if (!string.IsNullOrEmpty(credentials))
                    requestText = requestText.Replace(credentials, "***");
                Log.Info(requestText);
                // The request body is read before sending, so base.SendAsync receives the buffered
                // copy, not the original content.
                if (LogLevel.Detailed == _extendedLogLevel)
                    request.Content = await LogHttpContent(request.Content);
            }

            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            if (_extendedLogLevel >= LogLevel.Basic)
            {
                Log.Info(response.ToString());

                if (LogLevel.Detailed == _extendedLogLevel)
                    response.Content = await LogHttpContent(response.Content);
            }

            return response;
        }


        /// <summary>
        /// Reading the body uses up a streamed content, so it is buffered into bytes and swapped
        /// for a new ByteArrayContent. The original content headers such as Content-Type are
        /// carried across to the new content.
        /// </summary>
        private static async Task<HttpContent> LogHttpContent(HttpContent httpContent)
        {
            // A message with no body keeps having none, and nothing is logged for it.
            if (httpContent == null)
                return null;

            var bytes = await httpContent.ReadAsByteArrayAsync();
            var buffered = new ByteArrayContent(bytes);
            foreach (var header in httpContent.Headers)
                buffered.Headers.TryAddWithoutValidation(header.Key, header.Value);
            httpContent = buffered;

            // ReadAsStringAsync decodes using the charset from the Content-Type header copied
            // above.
            var content = await httpContent.ReadAsStringAsync();

            // An empty body is not logged, so only bodies with text produce a log line.
            if (!string.IsNullOrEmpty(content))
                Log.Info(content);

            return httpContent;
        }

    }
}
