namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum SubmissionHighestLevelStatusType
	{
		Placed = 0,
		JobClosed = 1,
		ProgressedWithUnsentDraft = 2,
		ProgressedWithSentData = 3,
		ProgressedWithUnsentDataForLaterEntityNumber = 4,
		CurrentStatus = 5,
		PlacementRecord = 6,
		Draft = 7,
		Active = 8,
		Inactive = 9,
		Pending = 10
	}
}
