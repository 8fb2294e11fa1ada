/*
 * Email-to-comment options; Disabled is an alias of None (0), and InlineWithRecipients is 3.
 */
namespace Ixledor.Dramevio.Lib.Comments
{
	public enum EmailCommentOption
	{
		None = 0,
		AddSubjectAsComment = 1,
		AddSubjectAndBodyAsComment = 2,
		Disabled = None,
		InlineWithRecipients = 3
	}
}
