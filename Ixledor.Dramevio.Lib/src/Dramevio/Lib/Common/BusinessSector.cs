/*
 * A single business sector choice from 0 to 4, with None as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum BusinessSector
	{
		None = 0,
		Public = 1,
		Private = 2,
		NotForProfit = 3,
		NoDisclosure = 4
	}
}
