/*
 * Numbers the record and event types an email message can relate to, with zero meaning no type.
 */
namespace Ixledor.Dramevio.Lib.Common
{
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
		None = Undefined,
		/// <summary>
		/// Needs its explicit value: after None, which is 0, an implicit value would be 1 and
		/// collide with Applicant.
		/// </summary>
		Person = 13,
		Account = 14,
		Allocate = 15,
		Client = 16,
		Shortlist = 17,
		Billing = 18,
		JobSpec = 19,
		Indexer = 20,
		FinalacceptanceofIndex = 21,
		OutgoingApplicant = 22,
		OutgoingContact = 23,
		OutgoingCompany = 24,
		OutgoingJob = 25,
		OutgoingPlcement = 26
	}
}
