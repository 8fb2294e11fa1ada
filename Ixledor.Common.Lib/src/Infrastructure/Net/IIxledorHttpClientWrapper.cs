using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    /// <summary>
    /// HttpClient wrapper that counts requests and tracks the total compressed and decompressed
    /// byte counts.
    /// </summary>
    public interface IIxledorHttpClientWrapper : IDisposable
    {
        IDictionary<string, string> DefaultRequestHeaders { get; }

        TimeSpan Timeout { get; }

        /// <summary>
        /// An unsigned type, so the buffer size can never be negative.
        /// </summary>
        uint MaxResponseContentBufferSize { get; }

        Uri[] Endpoints { get; }

        int RequestCount { get; }

        /// <summary>
        /// Gets the compressed data size used by all the requests.
        /// </summary>
        /// <value>
        /// The compressed data size.
        /// </value>
        long CompressedDataSize { get; }

        /// <summary>
        /// Gets the uncompressed data size used by all the requests.
        /// </summary>
        /// <value>
        /// The uncompressed data size.
        /// </value>
        long DecompressedDataSize { get; }

        /// <summary>
        /// Calls GetAsync for a RESTful service and will return an HttpResponseMessage.
        /// </summary>
        /// <param name="uri">The uri.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> GetAsync(string uri);

        /// <summary>
        /// Calls GetAsync for a RESTful service and will return an HttpResponseMessage.
        /// </summary>
        /// <param name="uri">The uri.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> GetAsync(Uri uri);
    
        /// <summary>
        /// Gets the stream asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>Task&lt;System.IO.Stream&gt;.</returns>
        Task<Stream> GetStreamAsync(string uri);

        /// <summary>
        /// Gets the stream asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>Task&lt;Stream&gt;.</returns>
        Task<Stream> GetStreamAsync(Uri uri);

        /// <summary>
        /// Posts with the specified Uri to the endpoint.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="content">The content.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> PostAsync(string uri, HttpContent content);

        /// <summary>
        /// Posts the specified URI.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="content">The content.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> PostAsync(Uri uri, HttpContent content);

        /// <summary>
        /// Posts with the specified Uri to the endpoint and can be cancelled with the cancellationToken.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="content">The content.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> PostAsync(Uri uri, HttpContent content, CancellationToken cancellationToken);

        /// <summary>
        /// Posts the asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="content">The content.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> PostAsync(string uri, HttpContent content, CancellationToken cancellationToken);

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> DeleteAsync(string uri);

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> DeleteAsync(Uri uri);

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> DeleteAsync(string uri, CancellationToken cancellationToken);

        /// <summary>
        /// Deletes the asynchronous.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> DeleteAsync(Uri uri, CancellationToken cancellationToken);

        /// <summary>
        /// Calls SendAsync to a defined RESTful service and will return an HttpResponseMessage.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request);

        /// <summary>
        /// Calls SendAsync to a defined RESTful service and will return an HttpResponseMessage.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken);

        /// <summary>
        /// Sends the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="option">The option.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption option);
    
        /// <summary>
        /// Sends the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="option">The option.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, HttpCompletionOption option, CancellationToken cancellationToken);

        /// <summary>
        /// Clears the endpoints.
        /// </summary>
        void ClearEndpoints();

        /// <summary>
        /// Cancels the Pending requests.
        /// </summary>
        void CancelPendingRequests();
    }
}
