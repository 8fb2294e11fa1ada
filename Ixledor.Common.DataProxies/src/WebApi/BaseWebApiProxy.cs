/*
 * Posts JSON payloads to a web API and turns the JSON reply into a typed result for derived
 * proxies. Post builds a fresh POST request for each attempt and sends it through a Polly retry
 * pipeline that is built once in the constructor. HandleApiException then turns failed statuses
 * into exceptions before the body is read. Post's catch blocks map any exception raised inside it
 * to a WebProxyException with a status category. The wrapped HTTP client is disposed together with
 * the proxy.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using Ixledor.Common.DataProxies.Exceptions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Polly;
using Polly.Retry;
using WebException = System.Net.WebException;

namespace Ixledor.Common.DataProxies.WebApi
{
    public abstract class BaseWebApiProxy : IDisposable
    {
        protected const string ApiDataContainerNullMessage = "could not construct a suitable data container for the api";

        private readonly IIxledorHttpClientWrapper _httpClient;
        private readonly ResiliencePipeline<HttpResponseMessage> _resiliencePipeline;

        /// <summary>
        /// httpClient and connection must be non-null and the connection string non-empty, while
        /// databaseConnectionString is stored without any check.
        /// </summary>
        protected BaseWebApiProxy(IIxledorHttpClientWrapper httpClient, System.Data.IDbConnection connection, string databaseConnectionString)
        {
            Check.Argument.IsNotNull(httpClient, nameof(httpClient));
            Check.Argument.IsNotNull(connection, nameof(connection));
            Check.Argument.IsNotEmpty(connection.ConnectionString, nameof(connection.ConnectionString));

            _httpClient = httpClient;
            WebConnection = connection;
            DatabaseConnectionString = databaseConnectionString;
            
            // One pipeline serves every call this instance makes, so the retry settings are fixed
            // at construction.
            _resiliencePipeline = new ResiliencePipelineBuilder<HttpResponseMessage>()
                                   .AddRetry(GetRetryStrategyOptions())
                                   .Build();
        }

        /// <summary>
        /// Its ConnectionString is used as the API base address, not as a database connection.
        /// </summary>
        protected System.Data.IDbConnection WebConnection { get; }
        protected string DatabaseConnectionString { get; }

        protected string CreateRequestUri(string routePrefix, string endpoint)
        {
            return $@"{WebConnection.ConnectionString}/{routePrefix}/{endpoint}";
        }

        private static HttpRequestMessage CreateRequestMessage(string endpoint, ApiDataContainer payload)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, endpoint);
            request.AddJsonAcceptHeader();
            request.AddGZipAcceptEncodingHeader();
            // Credentials come from static WebApiConnection members, so every proxy instance
            // authenticates as the same user.
            request.AddBasicAuthorisationHeader(WebApiConnection.AuthenticationUserName, WebApiConnection.AuthenticationPassword, Encoding.UTF8);
            request.Content = CreateJsonPayload(payload);
            return request;
        }

        /// <summary>
        /// Sends the payload, checks the status, then deserialises the body into TResponse, so a
        /// failed status never reaches the JSON reader.
        /// </summary>
        protected TResponse Post<TResponse>(string endpoint, ApiDataContainer payload)
        {
            try
            {
                using var response = SendRequest(endpoint, payload);
                HandleApiException(response);
                // Blocks synchronously on the read, matching the blocking send in SendRequest.
                using var stream = response.Content.ReadAsStreamAsync().Result;
                return JsonConvertHelper.Deserialise<TResponse>(stream, true);
            }
            catch (WebProxyAuthenticationException authEx)
            {
                // HandleApiException raises the authentication exception for HTTP 401, and here it
                // is rewrapped with the Authentication status.
                throw new WebProxyException(WebProxyExceptionStatus.Authentication, "authentication failed", authEx);
            }
            catch (HttpRequestException httpEx)
            {
                if (httpEx.InnerException == null)
                {
                    throw new WebProxyException(WebProxyExceptionStatus.HttpRequestError, httpEx.Message, httpEx);
                }

                // The check compares exact types, so a subclass of WebException takes the generic
                // HttpRequestError path below.
                if (httpEx.InnerException?.GetType() == typeof(WebException))
                {
                    var webEx = (WebException)httpEx.InnerException;
                    // The message joins the outer, web and innermost messages, so a missing
                    // innermost exception leaves a trailing ", ".
                    throw new WebProxyException(WebProxyExceptionStatus.NetworkError, $"{httpEx.Message}, {webEx.Message}, {webEx.InnerException?.Message}", webEx);
                }

                throw new WebProxyException(WebProxyExceptionStatus.HttpRequestError, $"{httpEx.Message}, {httpEx.InnerException?.Message}", httpEx);
            }
            catch (Ixledor.Common.Lib.Exceptions.IxledorException ex) when (ex.ExceptionCode == Ixledor.Common.Lib.Enums.IxledorExceptionCode.JsonReaderException) //1500: Error converting the JSON response to a data object
            {
                // Only the JSON reader error code reaches this block, and any other
                // IxledorException falls through to the Unknown catch. The JsonReaderException
                // itself, not the wrapper, becomes the inner exception.
                throw new WebProxyException(WebProxyExceptionStatus.JsonDeserialisation, $"The result from SQL command '{payload.Text}' could not be deserialised from JSON received from the web proxy. This could be due to requesting a single record but the command returns a list (or vice versa) or unexpected data types. See inner exception for actual JsonReaderException.", ex.InnerException);
            }
            catch (WebProxyException)
            {
                // Rethrows unchanged so that exceptions from HandleApiException are not rewrapped
                // as Unknown by the catch-all below.
                throw;
            }
            catch (Exception ex)
            {
                throw new WebProxyException(WebProxyExceptionStatus.Unknown, ex.Message, ex);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the HTTP client is disposed, and WebConnection is left to its owner.
                _httpClient?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private static StringContent CreateJsonPayload(object value)
        {
            // Sends the body as UTF-8 with the application/json content type.
            return new StringContent(JsonConvertHelper.Serialise(value, false, true, false, null), Encoding.UTF8, "application/json");
        }

        private HttpResponseMessage SendRequest(string endpoint, ApiDataContainer payload)
        {
            // The request message is built inside the lambda, so every retry gets a new message,
            // since HttpClient rejects a message that has already been sent. The async send is
            // blocked on synchronously.
            return _resiliencePipeline.Execute(token => _httpClient.SendAsync(CreateRequestMessage(endpoint, payload), token).ConfigureAwait(false).GetAwaiter().GetResult());
        }

        private static void HandleApiException(HttpResponseMessage response)
        {
            if (response == null)
            {
                return;
            }

            if (response.IsSuccessStatusCode)
            {
                return;
            }

            // 401 and 404 are handled before the body check, so neither one's body is ever read.
            switch (response.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    throw new WebProxyAuthenticationException(WebProxyAuthenticationExceptionStatus.Undefined, response.ReasonPhrase);
                case HttpStatusCode.NotFound:
                    throw new WebProxyException(WebProxyExceptionStatus.Undefined, "requested resource was not found (HTTP 404)", null);
            }

            // Only 400 and 500 carry an error body worth reading. Any other non-success status
            // raises a proxy exception without reading the body.
            if (response.StatusCode != HttpStatusCode.BadRequest && response.StatusCode != HttpStatusCode.InternalServerError)
            {
                // For example, 403 gives HttpClientError with "request failed (HTTP 403
                // Forbidden)", and 503 gives HttpServerError. Any code below 500, including 3xx,
                // counts as a client error.
                throw new WebProxyException((int)response.StatusCode >= 500 ? WebProxyExceptionStatus.HttpServerError : WebProxyExceptionStatus.HttpClientError, $"request failed (HTTP {(int)response.StatusCode} {response.ReasonPhrase})", null);
            }

            WebApiHttpErrorResponse apiError;
            try
            {
                // Any failure while reading or deserialising the body leaves apiError null, and
                // the fixed fallback messages below are used instead.
                using var responseStream = response.Content.ReadAsStreamAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                apiError = JsonConvertHelper.Deserialise<WebApiHttpErrorResponse>(responseStream, true);
            }
            catch (Exception)
            {
                apiError = null;
            }

            switch (response.StatusCode)
            {
                case HttpStatusCode.BadRequest:
                    throw new WebProxyException(WebProxyExceptionStatus.HttpClientError, apiError != null ? apiError.Error.Message : "bad request (HTTP 400). unable to deserialise content body to be able to provide additional information.", null);
                case HttpStatusCode.InternalServerError:
                    throw new WebProxyException(WebProxyExceptionStatus.HttpServerError, apiError != null ? apiError.Error.Message : "internal server error (HTTP 500). unable to deserialise content body to be able to provide additional information.", null);
            }
        }

        private static RetryStrategyOptions<HttpResponseMessage> GetRetryStrategyOptions()
        {
            // A result with one of these statuses is retried, and so is an HttpRequestException
            // thrown by the send.
            IList<HttpStatusCode> retryHttpStatusCodes = new List<HttpStatusCode>
                                                         {
                                                             HttpStatusCode.BadGateway,
                                                             (HttpStatusCode)520, // Cloudflare - unknown error
                                                             (HttpStatusCode)522, // Cloudflare - connection timed out
                                                             (HttpStatusCode)524  // Cloudflare - a timeout occurred
                                                         };

            // Three retries allow up to four attempts, with delays growing exponentially from a
            // 750 ms base, around 750, 1500 and 3000 ms before jitter alters them. Once retries
            // run out, the last result is returned, so a persistent 502 becomes an HttpServerError
            // in HandleApiException, and a persistent HttpRequestException is mapped by Post.
            return new RetryStrategyOptions<HttpResponseMessage>
                   {
                       MaxRetryAttempts = 3,
                       BackoffType = DelayBackoffType.Exponential,
                       Delay = TimeSpan.FromMilliseconds(750),
                       UseJitter = true,
                       OnRetry = _ => default,
                       ShouldHandle = new PredicateBuilder<HttpResponseMessage>().Handle<HttpRequestException>()
                                                                                 .HandleResult(result => retryHttpStatusCodes.Contains(result.StatusCode))
                   };
        }

        internal class HttpError
        {
            public string Message { get; set; }
            public string ExceptionMessage { get; set; }
            public string ExceptionType { get; set; }
            public string StackTrace { get; set; }
        }
    }
}
