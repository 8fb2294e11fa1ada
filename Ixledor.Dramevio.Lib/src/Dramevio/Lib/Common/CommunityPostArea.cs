namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Describes the section of the community a post will sit in.
	/// </summary>
	public enum CommunityPostArea
	{
		/// <summary>
		/// Undefined is 0, the value before a post is given an area.
		/// </summary>
		Undefined = 0,
		CommunityFeed = 1,
		NoticeBoard = 2,
		None = Undefined
	}
}
