/*
 * Paging commands that move by one item or by a page; LeftOne is 0.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioRunnerPageCommand
	{
		LeftOne,
		LeftPage,
		RightOne,
		RightPage,
	}
}
