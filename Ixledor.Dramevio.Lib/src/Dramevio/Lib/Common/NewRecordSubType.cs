namespace Ixledor.Dramevio.Lib.Common
{
	public enum NewRecordSubType
	{
		None = 0,
		Standard = 1
	}
}
