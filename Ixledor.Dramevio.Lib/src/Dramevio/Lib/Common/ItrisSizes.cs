/*
 * Three sizes, numbered implicitly: Small 0, Medium 1, Large 2.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioSizes
	{
		Small,
		Medium,
		Large,
	}
}
