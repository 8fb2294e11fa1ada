/*
 * Timing relation values, with General (0) as the default beside Before and After.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum BeforeAfter
	{
		General = 0,
		Before = 1,
		After = 2
	}
}
