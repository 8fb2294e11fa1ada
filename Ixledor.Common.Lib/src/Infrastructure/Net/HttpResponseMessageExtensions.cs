/*
 * Turns a failed HTTP response into a thrown WebApiResponseException whose Data gets an entry
 * keyed by the status code, holding a message. Null and successful responses return without
 * effect. For 401 the message is the reason phrase and for 404 a fixed text; for any other failure
 * the body is read and parsed as a WebApiHttpErrorResponse, with a generic message when parsing
 * throws.
 */
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Net.Http;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    public static class HttpResponseMessageExtensions
    {
        public static void HandleWebApiResponseException(this HttpResponseMessage response)
        {
            if (response == null)
            {
                return;
            }

            if (response.IsSuccessStatusCode)
            {
                return;
            }

            var exception = new WebApiResponseException(response);

            //add message
            switch (response.StatusCode)
            {
                // These two statuses throw at once without reading the response body, so their
                // message never comes from the server's error content.
                case HttpStatusCode.Unauthorized:
                    exception.Data.Add(response.StatusCode, response.ReasonPhrase);
                    throw exception;
                case HttpStatusCode.NotFound:
                    exception.Data.Add(response.StatusCode, "requested resource not found");
                    throw exception;
            }

            //try to read error message if any
            using(var errorContent = response.Content.ReadAsStreamAsync().Result)
            {
                // Declared outside the try so it can be read after the catch, which always
                // rethrows and so leaves it assigned on the only path that reaches the Data.Add
                // below.
                WebApiHttpErrorResponse jsonError;
                try
                {
                    // Any exception thrown while deserialising is replaced by the generic message
                    // in the catch, so the caller still receives a WebApiResponseException rather
                    // than a parsing error.
                    jsonError = JsonConvertHelper.Deserialise<WebApiHttpErrorResponse>(errorContent, true);
                }
                catch (System.Exception)
                {
                    exception.Data.Add(response.StatusCode, $"request failed. No additional information available as error response was not in the expected format ({ nameof(WebApiHttpErrorResponse)}).");
                    throw exception;
                }

                // The server's own error text becomes the message stored under the status code.
                exception.Data.Add(response.StatusCode, jsonError.Error.Message);
            }

            // Throwing after the using block means the body stream is disposed before the
            // exception leaves the method.
            throw exception;
        }
    }
}
