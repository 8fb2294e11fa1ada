namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum PersonSubmissionLevelStatus
	{
	}
}
