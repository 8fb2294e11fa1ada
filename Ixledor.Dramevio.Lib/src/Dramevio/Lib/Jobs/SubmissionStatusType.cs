namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum SubmissionStatusType
	{
		Empty = 0,
		JobClosed = 1,
		Progressed = 2,
		CurrentStatus = 3,
		Draft = 4,
		Sending = 5,
		LaterLevel = 6,
		Complete = 7,
		CurrentlySending = 8
	}
}
