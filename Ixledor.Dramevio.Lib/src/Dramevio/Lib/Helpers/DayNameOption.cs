namespace Ixledor.Dramevio.Lib.Helpers
{
	public enum DayNameOption
	{
		Long = 0,
		Short = 1,
		FirstLetter = 2
	}
}
