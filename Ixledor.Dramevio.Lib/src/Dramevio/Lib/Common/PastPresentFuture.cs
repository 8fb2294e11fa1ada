namespace Ixledor.Dramevio.Lib.Common
{
	public enum PastPresentFuture
	{
		Past = 0,
		Present = 1,
		Future = 2
	}
}
