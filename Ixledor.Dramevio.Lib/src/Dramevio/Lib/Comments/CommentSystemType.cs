/*
 * Comment kinds numbered 0 to 14. Obsolete without the error flag only raises compile warnings,
 * and the attribute names CommentCategoryType instead.
 */
using System;

namespace Ixledor.Dramevio.Lib.Comments
{
	[Obsolete("use CommentCategoryType")]
	public enum CommentSystemType
	{
		NoComment = 0,
		StandardComment = 1,
		EmailSent = 2,
		LetterSent = 3,
		InterviewSet = 4,
		PositionSent = 5,
		MarketedCv = 6,
		TelephoneCall = 7,
		MeetingBooked = 8,
		DiaryEntry = 9,
		Sms = 10,
		Lead = 11,
		Compliance = 12,
		InterviewFeedback = 13,
		Awr = 14
	}
}
