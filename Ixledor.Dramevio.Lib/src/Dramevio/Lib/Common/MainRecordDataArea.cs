namespace Ixledor.Dramevio.Lib.Common
{
	public enum MainRecordDataArea
	{
		MainRecordRecordCommit = 0,
		SaveForeignKeyFields = 1,
		SaveRecordSources = 2,
		SaveAddressesAndLinks = 3,
		SaveCommunicationsAndLinks = 4,
		SaveCustomFieldValues = 5,
		SavDocuments = 6,
		SaveRecordGroupLinks = 7,
		SaveRecordOwners = 8,
		SaveJobFunctionLinks = 9,
		SaveKeywordLinks = 10,
		LocationRecordLinks = 11,
		IndustryRecordLinks = 12,
		JobPlacementShared = 13
	}
}
