/*
 * Comment categories numbered from 1, so a default zero matches no member.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CommentCategoryType
	{
		Standard = 1,
		EmailSent = 2,
		EmailReceived = 3,
		OutboundCall = 4,
		InboundCall = 5,
		SmsSent = 6,
		SmsReceived = 7,
	}
}
