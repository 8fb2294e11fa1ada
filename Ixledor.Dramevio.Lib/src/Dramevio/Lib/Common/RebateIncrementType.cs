namespace Ixledor.Dramevio.Lib.Common
{
	public enum RebateIncrementType
	{
		Days = 0,
		Weeks = 1,
		Months = 2,
		Years = 3
	}
}
