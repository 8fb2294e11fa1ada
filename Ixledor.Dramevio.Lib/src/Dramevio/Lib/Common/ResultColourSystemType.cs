namespace Ixledor.Dramevio.Lib.Common
{
	public enum ResultColourSystemType
	{
		Executed = 0
	}
}
