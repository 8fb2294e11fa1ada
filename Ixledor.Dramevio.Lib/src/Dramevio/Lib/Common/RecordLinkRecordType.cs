namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordLinkRecordType
	{
		SourceTable = 0,
		Option1 = 1,
		Interviewer = 2
	}
}
