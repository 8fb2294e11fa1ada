/*
 * Talks to the licensing web API over HTTP. Connect probes the host and fetches the customer
 * status, and sets IsConnected only when the support status is Trial or Active. Every request is
 * built by GetIxledorApiResponse, which adds the company GUID and identifying headers, and is
 * checked by CheckResponseIsSuccessful, which turns any non-2xx status into an HttpException. The
 * generic GET and POST helpers run through InvokeRequest, so they need a prior successful Connect
 * and rethrow failures as IxledorException. GetCustomerStatus and GetAndUpdateLicenseData call the
 * API directly, without that gate. The connection outcome, customer status and last error message
 * are mutable state on the instance, shared by Connect, RetryConnection and
 * UpdateCustomerHostingEnvironmentType.
 */
using Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.Assembly;
using Ixledor.Common.Lib.Infrastructure.Configuration;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Net;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.MetaData.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Utilities.BusinessLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;

namespace Ixledor.Dramevio.BusinessLogic.IxledorApi.v1
{
    /// <summary>
    /// Handles all access to Ixledor's API (IxledorApi).
    /// </summary>
    public class IxledorApiClientManager : BaseLicenseManager, IIxledorApiClientManager
    {
        #region Constants

        /// <summary>
        /// Internal connection outcome. Only Okay makes IsConnected true, and Unknown is both the
        /// starting value and the value RetryConnection resets to.
        /// </summary>
        private enum ApiStatus
        {
            Unknown,
            Unavailable,
            NotAuthenticated,
            InvalidCustomerStatus,
            Okay
        }

        /// <summary>
        /// Fallback base address. It must end in a slash, because GetApiRoute appends "api/v1/..."
        /// to it without adding one.
        /// </summary>
        private const string BaseIxledorApiUrl = "https://licensing-api.example:43443/";

        /// <summary>
        /// The API's address: the app setting IxledorApiUrl where one is given, else
        /// BaseIxledorApiUrl.
        /// </summary>
        private static readonly string IxledorApiUrl = new ConfigurationManagerWrapper().GetAppSetting("IxledorApiUrl", BaseIxledorApiUrl);

        #endregion

        #region Private Variables

        private readonly IIxledorHttpClientWrapper _httpClient;

        /// <summary>
        /// Written by Connect and GetCustomerStatus and reset by RetryConnection. At its end,
        /// Connect sets IsConnected from it.
        /// </summary>
        private ApiStatus _currentApiStatus = ApiStatus.Unknown;

        #endregion

        #region Constructors

        public IxledorApiClientManager(IIxledorHttpClientWrapper httpClient, IGlobalSettingManager globalSettingManager) : 
            base(globalSettingManager)
        {
            _httpClient = httpClient;  

            // Server and database names are read once here and sent as headers on every request.
            // Later changes to the login credentials are therefore not picked up by this instance.
            ServerName = globalSettingManager.UserProxy.LoginCredentials.ServerName;
            DatabaseName = globalSettingManager.UserProxy.LoginCredentials.DatabaseName;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Replaced by Connect and by UpdateCustomerHostingEnvironmentType. It is null when the
        /// status request failed with an HttpException.
        /// </summary>
        public ICustomerStatus CurrentCustomerStatus { get; private set; }

        /// <summary>
        /// Connect only ever sets this and never clears it, so a message from an earlier failed
        /// attempt remains until RetryConnection clears it.
        /// </summary>
        public string GetLastConnectionErrorMessage { get; private set; }

        /// <summary>
        /// Once true, both Connect and RetryConnection return immediately. No method of this class
        /// sets it back to false.
        /// </summary>
        public bool IsConnected { get; private set; }

        #endregion

        #region Private Properties

        private string ServerName { get; }

        private string DatabaseName { get; }
        #endregion

        #region API Methods

        public void Connect()
        {
            //only connect if not already connected
            if (IsConnected) return;            

            //check for API availability
            if (!SocketHelper.IsAvailable(new Uri(IxledorApiUrl), 3))
            {
                // Records the failure but does not return. The customer status request below still
                // runs, and its outcome can replace this status and message.
                _currentApiStatus = ApiStatus.Unavailable;
                GetLastConnectionErrorMessage = $"The Ixledor API ({IxledorApiUrl}) is currently unavailable/unreachable.";
            }

            // Returns null on an HTTP error status, and by then GetCustomerStatus has already set
            // _currentApiStatus and the error message.
            CurrentCustomerStatus = GetCustomerStatus();

            //check we have got a status before checking the support status
            if (CurrentCustomerStatus != null)
            {
                // Trial and Active give Okay. Unknown and Disabled give InvalidCustomerStatus with
                // the server's own status message. Any other value leaves the earlier status in
                // place.
                switch (CurrentCustomerStatus.SupportStatus)
                {
                    case Common.Lib.Enums.Customer.CustomerSupportStatus.Unknown:
                    case Common.Lib.Enums.Customer.CustomerSupportStatus.Disabled:
                        _currentApiStatus = ApiStatus.InvalidCustomerStatus;
                        GetLastConnectionErrorMessage = CurrentCustomerStatus.StatusMessage;
                        break;
                    case Common.Lib.Enums.Customer.CustomerSupportStatus.Trial:
                    case Common.Lib.Enums.Customer.CustomerSupportStatus.Active:
                        _currentApiStatus = ApiStatus.Okay;
                        break;
                }
            }

            //Set connection status
            IsConnected = _currentApiStatus == ApiStatus.Okay;
        }

        public void RetryConnection()
        {
            //only connect if not already connected
            if (IsConnected) return;

            // Clears the previous outcome so that Connect starts from Unknown instead of keeping a
            // stale failure status, customer status or message.
            _currentApiStatus = ApiStatus.Unknown;
            CurrentCustomerStatus = null;
            GetLastConnectionErrorMessage = null;

            Connect();
        }

        /// <summary>
        /// Checks if the customer support status is valid and if hosting type is different then updates it.
        /// </summary>
        public void UpdateCustomerHostingEnvironmentType()
        {
            // Calls the API without checking IsConnected. It overwrites CurrentCustomerStatus,
            // with null if the status request returned an error code.
            CurrentCustomerStatus = GetCustomerStatus();

            //check we have got a status before checking the support status
            if (CurrentCustomerStatus == null) return;

            // Only an Active customer can change the stored hosting type. Trial, Disabled and
            // Unknown customers leave the setting untouched.
            if (CurrentCustomerStatus.SupportStatus == Common.Lib.Enums.Customer.CustomerSupportStatus.Active)
            {
                //check if the hosting type is different otherwise no change is required.
                if (CurrentCustomerStatus.HostingEnvironmentType != GlobalSettingManager.HostingEnvironmentType)
                {
                    GlobalSettingManager.HostingEnvironmentType = CurrentCustomerStatus.HostingEnvironmentType;
                    // Persists the new value. The commit is skipped when the server's type already
                    // matches the stored one.
                    GlobalSettingManager.CommitSetting(SettingKeys.HostingEnvironment);
                }
            }
        }

        /// <summary>
        /// Posts the feedback as JSON to ".../api/v1/customer/feedback" and returns the boolean the
        /// server sends back. It throws if not connected.
        /// </summary>
        public bool PostFeedback(ICustomerFeedback customerFeedback)
        {
            var routeUrl = GetApiRoute("customer", "feedback");
            return SimplePostRequest(routeUrl, customerFeedback);
        }

        public bool PostCustomerVersionHistory(ICustomerVersionHistory customerVersionHistory)
        {
            var routeUrl = GetApiRoute("customer", "customerversionhistory");
            return SimplePostRequest(routeUrl, customerVersionHistory);
        }

        /// <summary>
        /// Not gated by InvokeRequest. An error status surfaces as a raw HttpException, and a
        /// missing or empty signature header, an empty body or a failed verification throws
        /// ArgumentException before any setting is written.
        /// </summary>
        public bool GetAndUpdateLicenseData()
        {
            var routeUrl = GetApiRoute("licensing", "get");
            var httpResponse = GetIxledorApiResponse(routeUrl, HttpMethod.Get);
            CheckResponseIsSuccessful(routeUrl, ref httpResponse);

            //check for the license signature
            if (!httpResponse.Headers.TryGetValues("Signature", out var customHeaderValues))
            {
                throw new ArgumentException("Unable to retrieve license signature from the HTTP header. No new license data will be added to the database.");
            }

            // Only the first value of the Signature header is used, even when the header appears
            // more than once.
            var licenseSignature = customHeaderValues.First();
            if (string.IsNullOrEmpty(licenseSignature))
            {
                throw new ArgumentException("Unable to retrieve a valid license signature value from the HTTP header. No new license data will be added to the database.");
            }

            //get the actual license from the content
            var license = httpResponse.Content.ReadAsStringAsync().Result;
            if (string.IsNullOrEmpty(license))
            {
                throw new ArgumentException("Unable to retrieve license data from HTTP content. No new license data will be added to the database.");
            }

            //verify the license
            if (!LicenseHelper.VerifyLicense(licenseSignature, license))
            {
                throw new ArgumentException("The license signature does not verify. No new license data will be added to the database.");
            }

            //update the settings
            return UpdateGlobalSettingDramevioLicenseData(licenseSignature, license);
        }

        public bool GetAndUpdateFeatureGuids(string serverName, string databaseName)
        {
            return false;
        }

        #endregion

        #region Non-API Methods

        /// <summary>
        /// Requires a prior successful Connect. Any failure, including a non-success status,
        /// reaches the caller as IxledorException.
        /// </summary>
        public IMetaDataSchedule GetMetaDataSchedule()
        {
            var routeUrl = GetApiRoute("metadata", "schedule/get");
            return SimpleGetRequest<MetaDataSchedule>(routeUrl);
        }

        public bool PostMetaData(IDad metaDataItem)
        {
            var routeUrl = GetApiRoute("metadata", "upsert");
            return SimplePostRequest(routeUrl, metaDataItem);
        }

        public bool UploadErrorLogs(IEnumerable<ILogEntry> entries)
        {
            var routeUrl = GetApiRoute("errorlog", "upload");
            return SimplePostRequest(routeUrl, entries);
        }

        public IPageSelectModel<IGeoLocationData> GetGeoLocationData(int startIndex = 1, DateTime? lastModifiedDateTime = null)
        {
            // The "{startIndex}" placeholder and a dictionary holding startIndex are handed to
            // GetApiRoute, which passes both to FormatWith.
            var routeUrl = GetApiRoute("geolocationdata", "{startIndex}", new Dictionary<string, object> { { "startIndex", startIndex } });

            if (lastModifiedDateTime != null)
            {
                // The "s" specifier gives the sortable yyyy-MM-ddTHH:mm:ss form, added as the only
                // query parameter.
                routeUrl += $"?lastModifiedDateTime={lastModifiedDateTime:s}";
            }

            var pageSelectModel = SimpleGetRequest<PageSelectModel<GeoLocationData>>(routeUrl);
            // Copies Result and Total from the concrete page into a new model typed on the
            // interface.
            return new PageSelectModel<IGeoLocationData> { Result = pageSelectModel.Result, Total = pageSelectModel.Total };
        }


        #endregion



        #region Common Private methods

        /// <summary>
        /// Only HttpException is caught, which covers non-success status codes raised by
        /// CheckResponseIsSuccessful. Other exceptions propagate to the caller, including any
        /// thrown while sending, because the send happens before the try.
        /// </summary>
        private ICustomerStatus GetCustomerStatus()
        {
            var routeUrl = GetApiRoute("customer", "status/get");

            var httpResponse = GetIxledorApiResponse(routeUrl, HttpMethod.Get);
            try
            {
                CheckResponseIsSuccessful(routeUrl, ref httpResponse);
                var responseAsString = httpResponse.Content.ReadAsStringAsync().Result;
                return responseAsString.Deserialise<CustomerStatus>();
            }
            catch (HttpException httpEx)
            {
                var httpCode = httpEx.GetHttpCode();
                // Example: a 401 maps to NotAuthenticated with a fixed message. A 503 or 500 maps
                // to Unavailable and keeps the message that CheckResponseIsSuccessful built.
                _currentApiStatus = httpCode == 401 ? ApiStatus.NotAuthenticated : ApiStatus.Unavailable;
                GetLastConnectionErrorMessage = _currentApiStatus == ApiStatus.NotAuthenticated
                    ? "Failed to authenticate with the Ixledor Api: Unknown customer identifier."
                    : httpEx.Message;
            }            

            return null;
        }

        /// <summary>
        /// Gated by InvokeRequest, so it throws unless connected. Failures come back as
        /// IxledorException.
        /// </summary>
        private TResponse SimpleGetRequest<TResponse>(string requestUrl) =>
            InvokeRequest(
                () =>
                {
                    var httpResponse = GetIxledorApiResponse(requestUrl, HttpMethod.Get);
                    CheckResponseIsSuccessful(requestUrl, ref httpResponse);
                    var responseAsString = httpResponse.Content.ReadAsStringAsync().Result;
                    return responseAsString.Deserialise<TResponse>();
                });

        /// <summary>
        /// The reply body is deserialised as a bool, which becomes the caller's result. A
        /// non-success status throws and arrives wrapped in IxledorException.
        /// </summary>
        private bool SimplePostRequest<T>(string requestUrl, T payload)
            => InvokeRequest(
                () =>
                {
                    var httpResponse = GetIxledorApiResponse(requestUrl, HttpMethod.Post, payload: CreateJsonPayload(payload));
                    CheckResponseIsSuccessful(requestUrl, ref httpResponse);
                    var responseAsString = httpResponse.Content.ReadAsStringAsync().Result;
                    return responseAsString.Deserialise<bool>();
                });

        private HttpResponseMessage GetIxledorApiResponse(string requestUri, HttpMethod httpMethod, HttpContent payload = null, string acceptHeaderMediaType = null)
        {
            // Disposing the request at the end of the using block also disposes its Content. A
            // payload's StringContent therefore serves a single request only.
            using (var httpRequest = new HttpRequestMessage(httpMethod, requestUri))
            {
                var companyGt = GlobalSettingManager.CompanyGuid.ToString();
                // The company GUID string is passed to AddBasicAuthorisationHeader and is also
                // sent as the CompanyGuid header.
                httpRequest.AddBasicAuthorisationHeader(companyGt);
                httpRequest.AddGZipAcceptEncodingHeader();
                httpRequest.Headers.Add("CompanyGuid", companyGt);
                httpRequest.Headers.Add("IxledorVersion", AssemblyInfo.FileVersion);
                httpRequest.Headers.Add("ServerName", ServerName);
                httpRequest.Headers.Add("DatabaseName", DatabaseName);
                
                //If needed then set the media type header.
                if (!string.IsNullOrEmpty(acceptHeaderMediaType))
                {
                    // None of the callers in this class pass acceptHeaderMediaType, so this branch
                    // does not run for them.
                    httpRequest.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeaderMediaType));
                }

                //Set the content if a payload has been supplied.
                if (payload != null)
                {
                    httpRequest.Content = payload;
                }

                //Send the request and return the response
                return _httpClient.SendAsync(httpRequest).Result;
            }
        }

        /// <summary>
        /// Serialises the value with the flags false and true, and wraps the text as UTF-8 content
        /// with media type application/json.
        /// </summary>
        private static StringContent CreateJsonPayload(object value)
        {
            var jsonString = value.Serialise(false, true);
            return new StringContent(jsonString, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Any 2xx status returns silently. Otherwise the numeric code goes into the HttpException
        /// so GetCustomerStatus can read it with GetHttpCode. Example: 400 throws with a fixed
        /// message, 500 with the server's error text, and 404 with the route and reason phrase.
        /// </summary>
        private static void CheckResponseIsSuccessful(string requestUri, ref HttpResponseMessage response)
        {
            //if it is successful just return
            if (response.IsSuccessStatusCode) return;

            switch (response.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.ServiceUnavailable:
                    throw new HttpException((int)response.StatusCode, response.ReasonPhrase);
                case HttpStatusCode.BadRequest:
                    throw new HttpException((int)response.StatusCode, "Bad request made to the Ixledor Api.");
                case HttpStatusCode.InternalServerError:
                    var internalErrorMessage = GetInternalServerErrorMessage(ref response);
                    throw new HttpException((int)response.StatusCode, internalErrorMessage);
                default:
                    throw new HttpException((int)response.StatusCode,
                        $"Ixledor API call to '{requestUri}' failed.\r\nThe API returned the following exception message:\r\n{response.ReasonPhrase}");
            }
        }

        /// <summary>
        /// Reads the body only for a 500. An empty body, JSON that does not deserialise, or a null
        /// Error falls back to the reason phrase, the last case through the catch.
        /// </summary>
        private static string GetInternalServerErrorMessage(ref HttpResponseMessage response)
        {
            //if it's not an internal error then just return the reason phrase
            if (response.StatusCode != HttpStatusCode.InternalServerError)
                return response.ReasonPhrase;

            //get the responses content
            var errorResponse = response.Content.ReadAsStringAsync().Result;

            //if there is no content then return the reason phrase
            if (string.IsNullOrEmpty(errorResponse))
                return response.ReasonPhrase;

            try
            {
                //otherwise try and deserialise it using the default web api response class and use the Error.Message from that
                var webApiErrorResponse = errorResponse.Deserialise<WebApiHttpErrorResponse>();
                return webApiErrorResponse.Error.Message;
            }
            catch (Exception)
            {
                //just return the reasonPhrase on any exception.
                return response.ReasonPhrase;
            }
        }

        /// <summary>
        /// For example, GetApiRoute("customer", "status/get") gives IxledorApiUrl +
        /// "api/v1/customer/status/get".
        /// </summary>
        private static string GetApiRoute(string routePrefix, string routeName,
            IDictionary<string, object> routesParameters = null) =>
            $"{IxledorApiUrl}api/v1/{routePrefix}/{routeName.FormatWith(routesParameters)}";

        /// <summary>
        /// The connection check sits before the try, so calling while disconnected throws a plain
        /// Exception rather than IxledorException.
        /// </summary>
        private T InvokeRequest<T>(Func<T> requestAction)
        {
            //Check connected
            if (!IsConnected) { throw new Exception("You need to connect to the Ixledor API before making requests."); }

            try
            {
                return requestAction();
            }
            catch (AggregateException aEx)
            {
                Log.Exception(aEx);
                // AggregateException comes from the blocking .Result calls. The last inner
                // exception supplies the message, or its own inner exception one level down if it
                // has one. Only this branch logs.
                var innerException = aEx.InnerExceptions.Last();
                if(innerException.InnerException != null) innerException = innerException.InnerException;
                
                throw new IxledorException($"call to the Ixledor API failed. '{innerException.Message}'", innerException);
            }
            catch (HttpException httpEx)
            {
                // HttpException and every other exception are wrapped in the same way, with the
                // original kept as the inner exception.
                throw new IxledorException($"call to the Ixledor API failed. '{httpEx.Message}'", httpEx);
            }
            catch (Exception ex)
            {
                throw new IxledorException($"call to the Ixledor API failed. '{ex.Message}'", ex);
            }
        }
        #endregion
    }
}
