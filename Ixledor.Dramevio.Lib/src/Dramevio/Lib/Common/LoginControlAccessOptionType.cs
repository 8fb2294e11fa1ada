namespace Ixledor.Dramevio.Lib.Common
{
	public enum LoginControlAccessOptionType
	{
		Undefined = 0
	}
}
