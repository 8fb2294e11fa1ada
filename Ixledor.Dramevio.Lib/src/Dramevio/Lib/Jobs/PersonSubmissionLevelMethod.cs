namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum PersonSubmissionLevelMethod
	{
		Email = 0
	}
}
