/*
 * Wraps one HttpClient, built on a handler from a ProxySetting, and sends GET, POST, DELETE and
 * stream requests through it. Every send path first registers the target URI: the first time a URI
 * is seen, its ServicePoint gets a one-minute connection lease timeout and the URI is kept in a
 * locked set, so later requests to it skip that step. An HttpClientMonitor handed to the handler
 * reports decompression sizes, which the wrapper adds to its request and byte counters. The static
 * constructor sets process-wide ServicePointManager values once, and IsConnectedToInternet is a
 * separate static check that pings outward hop by hop.
 */
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    public class IxledorHttpClientWrapper : IIxledorHttpClientWrapper, IDisposable
    {
        /// <summary>
        /// Assigned in the static constructor and used both as the DNS refresh timeout and as each
        /// instance's connection lease timeout.
        /// </summary>
        private static readonly TimeSpan        _oneMinute;
        private readonly        HttpClient      _client;
        /// <summary>
        /// URIs whose ServicePoint already has its lease timeout set; every read and write locks on
        /// the set itself.
        /// </summary>
        private readonly        HashSet<Uri>    _endpoints;
        private readonly        TimeSpan        _connectionCloseTimeoutPeriod;

        /// <summary>
        /// Both public constructors pass no default headers, let the client dispose its handler,
        /// use a five-minute timeout, and leave the response buffer size at HttpClient's default.
        /// </summary>
        public IxledorHttpClientWrapper(ProxySetting proxySetting) : this(proxySetting,null,LogLevel.Disabled,true,new TimeSpan(0, 5, 0),null)
        {}

        public IxledorHttpClientWrapper(ProxySetting proxySetting, LogLevel logLevel) : this(proxySetting,null,logLevel,true,new TimeSpan(0, 5, 0),null)
        { }

        /// <summary>
        /// A null proxySetting is rejected by Check; a null header dictionary, timeout or buffer
        /// size leaves that HttpClient setting untouched.
        /// </summary>
        private IxledorHttpClientWrapper(ProxySetting                  proxySetting,
                                     IDictionary<string, string>    defaultRequestHeaders,
                                     LogLevel                       extendedLogLevel,
                                     bool                           disposeHandler,
                                     TimeSpan?                      timeout,
                                     ulong?                         maxResponseContentBufferSize)
        {
            Check.Argument.IsNotNull(proxySetting, nameof(proxySetting));

            // A monitor is created per instance, so its decompression reports feed only this
            // wrapper's counters.
            HttpClientMonitor monitor = new HttpClientMonitor();
            monitor.DecompressionEvent += MonitorOnDecompression;

            // With disposeHandler true, disposing the client also disposes the handler built here.
            _client = new HttpClient(proxySetting.GetHttpClientHandler(monitor,extendedLogLevel), disposeHandler);
            
            // add default headers
            AddDefaultHeaders(defaultRequestHeaders);
                
            // add timeout
            AddRequestTimeout(timeout);
            
            // add maximum response buffer size
            AddMaxResponseBufferSize(maxResponseContentBufferSize);
            
            _endpoints                      = new HashSet<Uri>();
            _connectionCloseTimeoutPeriod   = _oneMinute;
        }

        /// <summary>
        /// Runs once per process before first use; _oneMinute must be assigned before
        /// ConfigureServicePointManager reads it, or the DNS timeout would be computed from a zero
        /// TimeSpan.
        /// </summary>
        static IxledorHttpClientWrapper()
        {
            _oneMinute = new TimeSpan(0, 1, 0);

            ConfigureServicePointManager();
        }

        public IDictionary<string, string> DefaultRequestHeaders
        {
            get
            {
                // Only the first value of each header is returned, so a header carrying several
                // values loses the rest in this view.
                return _client.DefaultRequestHeaders.ToDictionary(x => x.Key,x => x.Value.First());
            }
        }

        public TimeSpan Timeout
        {
            get { return _client.Timeout; }
        }

        public uint MaxResponseContentBufferSize
        {
            // The long value is cast unchecked to uint, so the result is exact only up to
            // uint.MaxValue.
            get {return (uint)_client.MaxResponseContentBufferSize;}
        }

        public Uri[] Endpoints
        {
            get
            {
                lock (_endpoints)
                { 
                    // Returns a snapshot copy, so callers can enumerate it while other threads
                    // keep adding endpoints.
                    return _endpoints.ToArray();
                }
            }
        }

        /// <summary>
        /// Counts decompression reports from the monitor, not calls to SendAsync, and is only
        /// advanced by MonitorOnDecompression.
        /// </summary>
        public int RequestCount { get; private set; }
        
        public long CompressedDataSize { get; private set; }

        public long DecompressedDataSize { get; private set; }


        public Task<HttpResponseMessage> GetAsync(string uri)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Get, uri));
        }
        
        public Task<HttpResponseMessage> GetAsync(Uri uri)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Get, uri));
        }
        
        public Task<Stream> GetStreamAsync(string uri)
        {
            Check.Argument.IsNotEmpty(uri, "uri");
            // RelativeOrAbsolute accepts both forms, so the string is not required to be an
            // absolute URI at this point.
            return GetStreamAsync(new Uri(uri, UriKind.RelativeOrAbsolute));
        }

        public Task<Stream> GetStreamAsync(Uri uri)
        {
            Check.Argument.IsNotNull(uri, "uri");
            
            // This path calls HttpClient directly instead of going through SendAsync, so it has to
            // register the lease timeout itself.
            AddConnectionLeaseTimeout(uri);
            
            return _client.GetStreamAsync(uri);
        }

        public Task<HttpResponseMessage> PostAsync(string uri, HttpContent content)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content });
        }

        public Task<HttpResponseMessage> PostAsync(Uri uri, HttpContent content)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content });
        }

        public Task<HttpResponseMessage> PostAsync(Uri uri, HttpContent content, CancellationToken cancellationToken)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content }, cancellationToken);
        }

        public Task<HttpResponseMessage> PostAsync(string uri, HttpContent content, CancellationToken cancellationToken)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Post, uri) { Content = content }, cancellationToken);
        }

        public Task<HttpResponseMessage> DeleteAsync(string uri)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Delete, uri));
        }

        public Task<HttpResponseMessage> DeleteAsync(Uri uri)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Delete, uri));
        }

        public Task<HttpResponseMessage> DeleteAsync(string uri, CancellationToken cancellationToken)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Delete, uri), cancellationToken);
        }

        public Task<HttpResponseMessage> DeleteAsync(Uri uri, CancellationToken cancellationToken)
        {
            return SendAsync(new HttpRequestMessage(HttpMethod.Delete, uri), cancellationToken);
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request)
        {
            // ResponseContentRead makes the task complete only after the whole body is buffered,
            // which is bounded by MaxResponseContentBufferSize.
            return SendAsync(request, HttpCompletionOption.ResponseContentRead, CancellationToken.None);
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cToken)
        {
            return SendAsync(request, HttpCompletionOption.ResponseContentRead, cToken);
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption option)
        {
            return SendAsync(request, option, CancellationToken.None);
        }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage       request,
                                                   HttpCompletionOption     option,
                                                   CancellationToken       cancellationToken)
        {
            Check.Argument.IsNotNull(request, nameof(request));
                             
            // Registration comes before sending so the lease timeout is already in place for the
            // connection this request opens.
            AddConnectionLeaseTimeout(request.RequestUri);
            
            return _client.SendAsync(request, option, cancellationToken);
        }

        /// <summary>
        /// After clearing, the next request to each URI applies the lease timeout again; the
        /// ServicePoints keep their current setting meanwhile.
        /// </summary>
        public void ClearEndpoints()
        {
            lock (_endpoints)
                _endpoints.Clear();
        }

        public void CancelPendingRequests()
        {
            _client.CancelPendingRequests();
        }

        public void Dispose()
        {
            // Pending requests are cancelled first so their tasks end as cancelled before the
            // client is disposed.
            CancelPendingRequests();

            _client.Dispose();

            lock (_endpoints)
                _endpoints.Clear();
        }


        /// <summary>
        /// These ServicePointManager values are static and apply to every connection in the
        /// process, not just those made by this wrapper.
        /// </summary>
        private static void ConfigureServicePointManager()
        {
            // Lets say DNS change occurs each time the VM reboots (worst) on the WCF service. A VM might take approximately 
            // two minutes to properly boot. So first ServicePoint will try to find WCF VM after one minute and fail,
            // due to that the second try is set to five minute (default).
            ServicePointManager.DnsRefreshTimeout   = (int)_oneMinute.TotalMilliseconds;

            // The size of default connection pool between client and server should be not larger than a number of CPU cores.
            // https://www.dotnetperls.com/servicepointmanager-connectionlimit
            // (mainly for manual recorder)
            ServicePointManager.DefaultConnectionLimit = 25;

            // To ensure we use latest security protocol
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        private void AddDefaultHeaders(IDictionary<string, string> headers)
        { 
            if (headers == null)
                return;
            
            // HttpHeaders.Add validates names and values and throws on an invalid one, which makes
            // the constructor fail.
            foreach (var header in headers)
                _client.DefaultRequestHeaders.Add(header.Key, header.Value);
        }

        private void AddRequestTimeout(TimeSpan? timeout)
        {
            if (!timeout.HasValue)
                return;

            _client.Timeout = timeout.Value;
        }

        private void AddMaxResponseBufferSize(ulong? size)
        {
            if (!size.HasValue)
                return;
            
            // The ulong is cast to long unchecked; HttpClient's setter throws for zero or a value
            // out of its range.
            _client.MaxResponseContentBufferSize = (long)size.Value;
        }

        private void AddConnectionLeaseTimeout(Uri endpoint)
        {
            // The check and the add happen under one lock, so two threads meeting a new URI at
            // once set its timeout only once.
            lock (_endpoints)
            {
                if (_endpoints.Contains(endpoint))
                    return;

                // A pooled connection is closed once it has been open for this long, 60000 ms
                // here, so the next connection resolves the host again.
                ServicePointManager.FindServicePoint(endpoint).ConnectionLeaseTimeout = (int)_connectionCloseTimeoutPeriod.TotalMilliseconds;

                _endpoints.Add(endpoint);
            }
        }

        private void MonitorOnDecompression(long compressed, long decompressed)
        {
            // Runs on each monitor report; one report adds one to RequestCount and both sizes to
            // the running totals.
            RequestCount++;

            CompressedDataSize  += compressed;
           
            DecompressedDataSize += decompressed;
        }

        /// <summary>
        /// Pings with TTL 1 to 30 and returns true as soon as the replying hop, an intermediate
        /// router or the target, has a routable address.
        /// </summary>
        public static bool IsConnectedToInternet(string specificAddress = null)
        {
            var address = specificAddress ?? "8.8.8.8";

            for (var ttl = 1; ttl <= 30; ttl++)
            {
                var ping = new Ping();
                // TTL limits how far the packet travels, so each pass reaches exactly one hop
                // further; dontFragment is set to true.
                var options = new PingOptions(ttl, true);

                byte[] buffer = new byte[32];

                PingReply reply = null;
                try
                {
                    reply = ping.Send(address, 10000, buffer, options);
                }
                catch (PingException)
                {
                    // A ping failure such as an unresolvable host ends the whole check with false
                    // instead of trying further hops.
                    return false;
                }

                // Only TtlExpired from a router or Success from the target let the loop continue;
                // a timeout or any other status returns false at once.
                if (reply?.Status != IPStatus.TtlExpired && 
                    (reply == null || reply.Status != IPStatus.Success))
                    return false;

                // A home router with a private address answering the first hop is skipped, and the
                // loop goes on to the next TTL.
                if (IsRoutableAddress(reply.Address))
                    return true;
            }
            // Reached when all 30 hops answered but none had a routable address.
            return false;
        }

        private static bool IsRoutableAddress(IPAddress address)
        {
            if (address == null)
                return false;

            // IPv6 addresses count as routable unless link-local or site-local.
            if (address.AddressFamily == AddressFamily.InterNetworkV6)
                return !(address.IsIPv6LinkLocal || address.IsIPv6SiteLocal);
                       
            // Any address that is not IPv6 is read as four IPv4 bytes.
            var bytes = address.GetAddressBytes();  // IPv4
            
            if (bytes[0] == 10)
                return false;

            // First byte 172 with second byte 16 to 31 is private: 172 then 20 returns false,
            // while 172 then 32 falls through as routable.
            if ((bytes[0] == 172) && (bytes[1] >= 16) && (bytes[1] <= 31))
                return false;

            // Only 192 followed by 168 is treated as private here; 192 followed by any other byte
            // counts as routable.
            return ((bytes[0] != 192) || (bytes[1] != 168));
        }
    }
}
