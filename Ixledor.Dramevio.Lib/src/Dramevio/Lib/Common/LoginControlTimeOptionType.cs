namespace Ixledor.Dramevio.Lib.Common
{
	public enum LoginControlTimeOptionType
	{
		User = 0
	}
}
