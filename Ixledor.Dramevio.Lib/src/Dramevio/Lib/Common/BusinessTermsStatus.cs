/*
 * Business terms states, with Proposed as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum BusinessTermsStatus
	{
		Proposed = 0,
		Agreed = 1
	}
}
