namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Where a dated period stands against today.
	/// </summary>
	public enum PastPresentFuture
	{
		Past,
		Present,
		Future
	}
}
