namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The number is the message type's identity; append new types rather than reordering them.
	/// </summary>
	public enum DramevioEmailMessageType
	{
		Undefined = 0,
		Applicant = 1,
		Company = 2,
		Contact = 3,
		CvSubmissionLevel = 4,
		Interview = 5,
		Job = 6,
		JobOffer = 7,
		Placement = 8,
		Reference = 9,
		UserField = 10,
		MarketingEvent = 11,
		MultiCvSubmission = 12,
	}
}
