namespace Ixledor.Dramevio.Lib.Common
{
	public enum WorkCapacity
	{
		None = 0,
		FullTime = 1,
		FullTimeOrPartTime = 2,
		Unrestricted = 3
	}
}
