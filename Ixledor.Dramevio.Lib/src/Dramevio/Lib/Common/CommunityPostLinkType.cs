namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Describes the type of link a community post has.
	/// </summary>
	public enum CommunityPostLinkType
	{
		/// <summary>
		/// None is 0, meaning the post has no link.
		/// </summary>
		None = 0,
		Hyperlink = 1,
		AssociatedRecord = 2,
		AudienceRecord = 3,
		Record = AssociatedRecord,
		DramevioRecord = AssociatedRecord,
		Audience = AudienceRecord
	}
}
