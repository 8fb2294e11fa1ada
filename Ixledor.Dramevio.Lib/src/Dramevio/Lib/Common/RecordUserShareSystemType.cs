namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordUserShareSystemType
	{
	}
}
