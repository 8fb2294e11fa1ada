/*
 * Comment filter choices, with All as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CommentTypeOption
	{
		All = 0,
		Comment = 1,
		Conversation = 2
	}
}
