namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Describes the methods used to launch the community.
	/// </summary>
	public enum CommunityLaunchOption
	{
		/// <summary>
		/// NewPosts is 0, so an unset option reads as NewPosts.
		/// </summary>
		NewPosts = 0,
		Manually = 1,
		Always = 2
	}
}
