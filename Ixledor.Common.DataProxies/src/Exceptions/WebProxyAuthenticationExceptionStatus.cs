/*
 * Status values for web proxy authentication exceptions; only Undefined exists.
 */
namespace Ixledor.Common.DataProxies.Exceptions
{
	public enum WebProxyAuthenticationExceptionStatus
	{
		Undefined
	}
}
