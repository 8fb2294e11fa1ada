namespace Ixledor.Dramevio.Lib.Common
{
	public enum OrderStatusSystemType
	{
		Draft = 0
	}
}
