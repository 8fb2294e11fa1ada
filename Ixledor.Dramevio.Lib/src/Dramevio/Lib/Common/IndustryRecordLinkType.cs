namespace Ixledor.Dramevio.Lib.Common
{
	public enum IndustryRecordLinkType
	{
		/// <summary>
		/// Included is 0, so an unset link reads as Included.
		/// </summary>
		Included = 0,
		Favourite = 1,
		Exclude = 2,
		MainPost = 3,
		ExtraPass = 4,
		SubPost = 5
	}
}
