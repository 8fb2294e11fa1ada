/*
 * Authorisation states numbered 0 to 3, with None as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AuthorisationStatus
	{
		None = 0,
		Review = 1,
		Accepted = 2,
		Rejected = 3
	}
}
