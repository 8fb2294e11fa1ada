/*
 * Sets the Authorization, Accept and Accept-Encoding headers on an outgoing request. Every method
 * returns without effect when the request is null, either through an explicit check or through
 * null-conditional access. The Accept and Accept-Encoding helpers clear the header before adding,
 * so they replace rather than append, and the last one called wins. The three Basic authorisation
 * helpers differ only in how the credential text is produced: joined from a username and password,
 * encoded from one string, or passed through already encoded.
 */
using System.Net.Http;
using System.Text;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Lib.Infrastructure.Net
{
    public static class HttpRequestMessageExtensions
    {
        public static void AddBasicAuthorisationHeader(this HttpRequestMessage httpRequestMessage,
            string                                                            username,
            string                                                            password,
            Encoding                                                          encoding = null)
        {
            if (httpRequestMessage == null)
            {
                return;
            }
            
            // For username "a" and password "b" the text handed to ToBase64String is "a:b"; the
            // encoding argument is passed on as given, null included.
            var value = string.Format("{0}:{1}", username, password)
                              .ToBase64String(encoding);

            // Authorization is a single-valued header property, so assigning it replaces any
            // earlier credential instead of adding a second one.
            httpRequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                                                                                                              value);
        }

        public static void AddAuthorisationBase64ValueToBasicAuthorisationHeader(this HttpRequestMessage httpRequestMessage,
            string                                                                                       authorisationBase64Value)
        {
            if (httpRequestMessage == null)
            {
                return;
            }
            
            // The value is placed in the header as it stands and is not encoded again, so the
            // caller must already have Base64-encoded it.
            httpRequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                                                                                                              authorisationBase64Value);
        }

        public static void AddBasicAuthorisationHeader(this HttpRequestMessage httpRequestMessage,
            string                                                            parameter)
        {
            if (httpRequestMessage == null)
            {
                return;
            }
            
            // Unlike the username and password overload, no colon is inserted: the parameter
            // string is encoded exactly as given, with a null encoding.
            var value = parameter.ToBase64String(null);

            httpRequestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                                                                                                              value);
        }

        public static void AddJsonAcceptHeader(this HttpRequestMessage httpRequestMessage)
        {
            // Clearing first makes JSON the only accepted media type; without it, values added
            // earlier by the other Accept helpers would stay alongside.
            httpRequestMessage?.Headers.Accept.Clear();
            httpRequestMessage?.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(@"application/json"));
        }

        public static void AddOctetStreamAcceptHeader(this HttpRequestMessage httpRequestMessage)
        {
            httpRequestMessage?.Headers.Accept.Clear();
            // Replaces any earlier Accept value, so calling this after AddJsonAcceptHeader leaves
            // only octet-stream.
            httpRequestMessage?.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(@"application/octet-stream"));
        }

        public static void AddBsonAcceptHeader(this HttpRequestMessage httpRequestMessage)
        {
            httpRequestMessage?.Headers.Accept.Clear();
            // Same clear-then-add pattern, so BSON becomes the only accepted media type.
            httpRequestMessage?.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(@"application/bson"));
        }

        public static void AddGZipAcceptEncodingHeader(this HttpRequestMessage httpRequestMessage)
        {
            // Only one encoding is ever advertised; calling AddDeflateAcceptEncodingHeader after
            // this replaces gzip with deflate, and the reverse as well.
            httpRequestMessage?.Headers.AcceptEncoding.Clear();
            httpRequestMessage?.Headers.AcceptEncoding.Add(
                new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
        }

        public static void AddDeflateAcceptEncodingHeader(this HttpRequestMessage httpRequestMessage)
        {
            httpRequestMessage?.Headers.AcceptEncoding.Clear();
            httpRequestMessage?.Headers.AcceptEncoding.Add(
                new System.Net.Http.Headers.StringWithQualityHeaderValue("deflate"));
        }
    }
}
