namespace Ixledor.Dramevio.Lib.Common
{
	public enum TaskTriggerAreaAction
	{
		Insert = 0,
		Update = 1,
		Delete = 2,
		RecordInsert = 3,
		RecordUpdate = 4,
		RecordDelete = 5,
		AddRecord = 6,
		EditRecord = 7,
		DeleteRecord = 8,
		CreateFromJobUpdate = 9,
		UpdateFromJobUpdate = 10,
		DeleteFromJobUpdate = 11,
		FirstCommit = 12
	}
}
