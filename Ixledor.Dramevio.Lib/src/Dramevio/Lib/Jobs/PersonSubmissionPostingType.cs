namespace Ixledor.Dramevio.Lib.Jobs
{
	public enum PersonSubmissionPostingType
	{
		New = 0
	}
}
