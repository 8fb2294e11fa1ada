/*
 * Reaction kinds; Nothing is an alias of None (0), so Like is the only distinct reaction.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CommunityPostReactionType
	{
		None = 0,
		Like = 1,
		Nothing = None
	}
}
