namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The area of the new-record cache; each area's name is its folder under the cache root.
	/// </summary>
	public enum NewRecordCacheType
	{
	}
}
