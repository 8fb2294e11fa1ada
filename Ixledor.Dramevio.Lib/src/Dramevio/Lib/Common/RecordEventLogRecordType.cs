namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordEventLogRecordType
	{
		SourceTable = 0
	}
}
