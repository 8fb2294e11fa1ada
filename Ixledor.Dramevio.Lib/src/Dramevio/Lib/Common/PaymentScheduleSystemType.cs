namespace Ixledor.Dramevio.Lib.Common
{
	public enum PaymentScheduleSystemType
	{
		Draft = 0
	}
}
