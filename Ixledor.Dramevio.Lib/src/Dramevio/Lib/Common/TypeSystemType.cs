namespace Ixledor.Dramevio.Lib.Common
{
	public enum TypeSystemType
	{
		Undefined = 0
	}
}
