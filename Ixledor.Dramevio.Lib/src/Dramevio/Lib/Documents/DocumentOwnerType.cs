namespace Ixledor.Dramevio.Lib.Documents
{
	public enum DocumentOwnerType
	{
		None = 0,
		User = 1
	}
}
