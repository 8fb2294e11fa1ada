/*
 * Sorts web proxy exceptions by cause; Unknown is pinned to the value 10.
 */
namespace Ixledor.Common.DataProxies.Exceptions
{
	public enum WebProxyExceptionStatus
	{
		Undefined,
		Authentication,
		JsonDeserialisation,
		NetworkError,
		HttpRequestError,
		HttpClientError,
		HttpServerError,
		Unknown = 10
	}
}
