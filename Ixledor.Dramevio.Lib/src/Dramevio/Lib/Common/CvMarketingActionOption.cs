/*
 * CV marketing open behaviours, with AlwaysOpen as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CvMarketingActionOption
	{
		AlwaysOpen = 0,
		OpenOnFirstOnly = 1
	}
}
