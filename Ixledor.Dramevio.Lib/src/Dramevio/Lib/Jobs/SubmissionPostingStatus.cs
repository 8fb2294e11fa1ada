namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum SubmissionPostingStatus
	{
		Draft = 0,
		InvalidEmails = 1,
		InvalidCandidateForCompany = 2,
		FailedPosting = 3,
		New = 4,
		LinkOut = 5,
		Pending = 6,
		Posted = 7
	}
}
