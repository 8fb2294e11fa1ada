using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Compression;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// How an HttpClient reaches the web: directly, through the system's proxy, or through a
    /// given proxy; it builds the client's handler chain.
    /// </summary>
    public class ProxySetting
    {
        public ProxyMode Mode { get; set; }

        public string Address { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// Logging (at Basic and above) wraps decompression, which reports each compressed and
        /// decompressed size to the monitor.
        /// </summary>
        public HttpMessageHandler GetHttpClientHandler(HttpClientMonitor monitor, LogLevel extendedLogLevel)
        {
            var clientHandler = new HttpClientHandler { UseProxy = Mode != ProxyMode.None };
            if (Mode == ProxyMode.Manual)
            {
                clientHandler.Proxy = new WebProxy(Address)
                {
                    Credentials = string.IsNullOrEmpty(UserName) ? CredentialCache.DefaultCredentials : new NetworkCredential(UserName, Password)
                };
            }

            HttpMessageHandler handler = new DecompressionHandler(monitor) { InnerHandler = clientHandler };
            return extendedLogLevel >= LogLevel.Basic ? new LoggingHandler(extendedLogLevel) { InnerHandler = handler } : handler;
        }

        private class DecompressionHandler : DelegatingHandler
        {
            private static readonly ICompressor[] Compressors = { new GZipCompressor(), new DeflateCompressor() };
            private readonly HttpClientMonitor _monitor;

            public DecompressionHandler(HttpClientMonitor monitor)
            {
                _monitor = monitor;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // A request that already names its encoding (AddGZipAcceptEncodingHeader) keeps it.
                if (request.Headers.AcceptEncoding.Count == 0)
                {
                    foreach (var compressor in Compressors)
                    {
                        request.Headers.AcceptEncoding.ParseAdd(compressor.EncodingType);
                    }
                }

                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                var encoding = response.Content == null ? null : Compressors.FirstOrDefault(c => response.Content.Headers.ContentEncoding.Contains(c.EncodingType));
                if (encoding == null)
                {
                    return response;
                }

                var compressed = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                var decompressed = new MemoryStream();
                await encoding.Decompress(compressed.ToStream(), decompressed).ConfigureAwait(false);
                _monitor?.InvokeDecompressionEvent(compressed.Length, decompressed.Length);

                var content = new ByteArrayContent(decompressed.ToArray());
                foreach (var header in response.Content.Headers.Where(h => h.Key != "Content-Encoding" && h.Key != "Content-Length"))
                {
                    content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }

                response.Content = content;
                return response;
            }
        }
    }
}
