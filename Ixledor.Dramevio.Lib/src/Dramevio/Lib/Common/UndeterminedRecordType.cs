namespace Ixledor.Dramevio.Lib.Common
{
	public enum UndeterminedRecordType
	{
		InvalidRecord = 0,
		KnownRecord = 1
	}
}
