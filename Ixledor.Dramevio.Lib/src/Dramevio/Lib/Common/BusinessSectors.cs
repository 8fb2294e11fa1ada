/*
 * Sector combinations stored as fixed numbers 0 to 7, not bit flags. For example, Public | Private
 * gives 3, which is NotForProfit.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum BusinessSectors
	{
		None = 0,
		Public = 1,
		Private = 2,
		NotForProfit = 3,
		PublicAndPrivate = 4,
		PublicAndNotForProfit = 5,
		PrivateAndNotForProfit = 6,
		PublicPrivateAndNotForProfit = 7
	}
}
