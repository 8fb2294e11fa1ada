/*
 * Contact lapse states numbered 0 to 3, with None as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ContactLapsedStatus
	{
		None = 0,
		Prospect = 1,
		Lapsed = 2,
		Current = 3
	}
}
