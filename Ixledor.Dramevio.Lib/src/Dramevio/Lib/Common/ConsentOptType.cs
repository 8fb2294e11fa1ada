/*
 * Consent opt choices; Default is an alias of Any, the zero value.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ConsentOptType
	{
		Any = 0,
		OptIn = 1,
		OptOut = 2,
		Default = Any
	}
}
