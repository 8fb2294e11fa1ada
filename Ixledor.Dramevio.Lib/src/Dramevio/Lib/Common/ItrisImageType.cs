/*
 * Numbers the image kinds, from record types to action icons, with None as zero and every later
 * value set explicitly from 1 to 21.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioImageType
	{
		None = 0,
		Applicant = 1,
		Company = 2,
		Contact = 3,
		Job = 4,
		Placement = 5,
		Interview = 6,
		JobOffer = 7,
		Feedback = 8,
		Send = 9,
		PersonSubmission = 10,
		PersonSubmissionLevel = 11,
		ToggleApplicationResponse = 12,
		Reference = 13,
		User = 14,
		Comment = 15,
		Document = 16,
		Appointment = 17,
		Both = 18,
		EmailSend = 19,
		GoTo = 20,
		Edit = 21
	}
}
