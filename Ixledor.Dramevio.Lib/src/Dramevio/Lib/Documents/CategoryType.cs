namespace Ixledor.Dramevio.Lib.Documents
{
	public enum CategoryType
	{
		Original = 0
	}
}
