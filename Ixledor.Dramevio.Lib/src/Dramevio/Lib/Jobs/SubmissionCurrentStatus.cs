namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum SubmissionCurrentStatus
	{
		Empty = 0,
		JobClosed = 1,
		Pending = 2,
		Progressed = 3,
		Draft = 4
	}
}
