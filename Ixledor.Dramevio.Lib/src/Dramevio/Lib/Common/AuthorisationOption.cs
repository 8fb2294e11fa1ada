/*
 * Authorisation scope options with implicit values 0 to 2, None first.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AuthorisationOption
	{
		None,
		All,
		SpecifiedNumber
	}
}
